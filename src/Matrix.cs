/*
 * Turns floor and stair pieces into a w by h grid of characters indexed [x, y]: '0' is empty, 'X'
 * is floor and 'V' is stair.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

namespace DonkeyBong
{
    public class Matrix
    {
        public char[,] matrix;
        public Matrix(int w, int h)
        {
            matrix = new char[w,h];
        }
        public void fillMatrix(List<Floor> pavimenti, List<Stair> scale, int w, int h)
        {
            
            for (int i = 0; i < w; i++)
                for (int j = 0; j < h; j++)
                {
                    matrix[i, j] = '0';
                    // Floors fill a band only 4 rows deep, Y to Y + 3. Bounds are inclusive, so a
                    // floor 120 wide at X 100 covers columns 100 to 220.
                    for (int k = 0; k < pavimenti.Count(); k++)
                        if ((i <= pavimenti[k].position.X + pavimenti[k].texture.Width && i >= pavimenti[k].position.X)
                            && (j <= pavimenti[k].position.Y + 3 && j >= pavimenti[k].position.Y))
                            matrix[i, j] = 'X';
                    // Stairs are tested after floors, so a cell covered by both ends as 'V'.
                    for (int k = 0; k < scale.Count; k++)
                        if ((i <= scale[k].position.X + scale[k].texture.Width && i >= scale[k].position.X)
                            && (j <= scale[k].position.Y + scale[k].texture.Height && j >= scale[k].position.Y))
                            matrix[i, j] = 'V';
                
                }
        }
}
}
