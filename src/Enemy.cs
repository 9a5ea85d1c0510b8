/*
 * Walks an enemy back and forth on a level's character grid, indexed [x, y]. Four flags hold the
 * direction. AI turns the enemy around when the cell under its leading bottom corner is '0', then
 * moves it by the speed along the active flag. onStair tests the bottom edge for 'V' cells.
 */
using System;
using Microsoft.Xna.Framework;

namespace DonkeyBong
{
    public class Enemy : Forma
    {

        bool andandoDestra = false, andandoSinistra = false, andandoSu = false, andandoGiu = false;
        Random rand = new Random();

        public Enemy()
        {
            setSpeed(2);
            // Next(1, 3) excludes its upper bound, so each enemy starts moving right or left at
            // random.
            setDirection(rand.Next(1, 3));
        }
        //1=destra,2=sinistra,3=su,4=giu
        public void setDirection(int direction)
        {
            // Values outside 1 to 4 match no branch and leave the flags unchanged.
            if (direction == 1)
            { andandoDestra = true; andandoSinistra = false; andandoSu = false; andandoGiu = false; }
            if (direction == 2)
            { andandoDestra = false; andandoSinistra = true; andandoSu = false; andandoGiu = false; }
            if (direction == 3)
            { andandoDestra = false; andandoSinistra = false; andandoSu = true; andandoGiu = false; }
            if (direction == 4)
            { andandoDestra = false; andandoSinistra = false; andandoSu = false; andandoGiu = true; }
        }

        public void AI(char[,] matrix)
        {
            // Both checks run in one call, so a turn made here is followed at once by the
            // left-edge check below; if that cell is '0' too, the enemy is set back to moving
            // right.
            if (andandoDestra == true && matrix[(int)position.X + texture.Width, (int)position.Y + texture.Height] == '0')
                setDirection(2);
            if (andandoSinistra == true && matrix[(int)position.X, (int)position.Y + texture.Height] == '0')
                setDirection(1);
            if (andandoDestra)
                position.X += getSpeed();
            else
                if (andandoSinistra)
                    position.X -= getSpeed();
                else
                    if (andandoSu)
                        position.Y -= getSpeed();
                    else
                        if (andandoGiu)
                            position.Y += getSpeed();
        }

        public bool onStair(char[,] matrix)
        {
            // Any of three bottom points counts if it is on a 'V' cell: left, right or centre
            // (Width / 2 rounds down).
            if (matrix[(int)position.X, (int)position.Y + texture.Height] == 'V' || matrix[(int)position.X + texture.Width, (int)position.Y + texture.Height] == 'V'
                || matrix[(int)position.X + texture.Width / 2, (int)position.Y + texture.Height] == 'V')
                return true;

            return false;
        }
    }
}
