/*
 * Extends Forma with a life counter and the collision tests Game1 runs each frame. Grid tests
 * index matrix[x, y] with pixel coordinates taken at or next to the sprite's bottom edge, so the
 * grid must cover every pixel the sprite can reach. Box tests compare edges directly in pixels
 * against an enemy or meta.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace DonkeyBong
{
    public class Player : Forma
    {
        int life = 3;

        public int getLife()
        {
            return life;
        }

        public void setLife(int lifes)
        {
            this.life = lifes;
        }

        public void applyGravity(int gravity, char[,] matrix, int h)
        { 
            int d = 5;                     // distacco bordo
            // Falls by gravity when the cells under both bottom corners, inset by d, are '0', or
            // when the bottom edge is at h-2 or lower; with h = 600 a bottom at 598 keeps falling
            // whatever the grid holds.
            if ((matrix[(int)position.X + d, (int)position.Y + texture.Height] == '0' && 
                matrix[(int)position.X + texture.Width - d, (int)position.Y + texture.Height] == '0') ||
                position.Y + texture.Height >= h-2)
                    position.Y += gravity;
        }

        public bool byAir(char[,] matrix)
        {
            if (matrix[(int)position.X, (int)position.Y + texture.Height] == '0'
                  && matrix[(int)position.X + texture.Width, (int)position.Y + texture.Height] == '0')
                return true;
            return false;
        }

        public bool inScreen(int w)
        {
            if (position.X > 0 &&
                position.X + texture.Width < w )
                return true;
            return false;
        }

        public  bool onStair(char[,] matrix)
        {
            int d = 0;              // distacco
            // result is true when none of the left, middle and right bottom samples is 'V', so the
            // method returns true when at least one of them is.
            bool result = (matrix[(int)position.X, (int)position.Y + texture.Height-d] != 'V'
                && matrix[(int)position.X + texture.Width, (int)position.Y + texture.Height - d] != 'V'
                && matrix[(int)position.X + texture.Width / 2, (int)position.Y + texture.Height - d] != 'V');

            if (result== false)
                return true;
            return false;
        }

        public bool intersecsEnemy(Enemy enemy)
        {
           int dwidth = 15;                             // distacco bordo
            int dheight = 18;
            // Overlap test with the player's box shrunk by 15 pixels on each side horizontally and
            // 18 vertically; it needs an enemy edge inside the shrunk X span, and for Y also
            // accepts the shrunk span lying inside the enemy.
            if (((position.X + dwidth <= enemy.position.X && position.X + texture.Width - dwidth >= enemy.position.X)
              || (position.X + dwidth <= enemy.position.X + enemy.texture.Width && position.X + texture.Width - dwidth >= enemy.position.X + enemy.texture.Width))
                && ((position.Y + dheight <= enemy.position.Y && position.Y + texture.Height - dheight >= enemy.position.Y)
              || (position.Y + dheight <= enemy.position.Y + enemy.texture.Height && position.Y + texture.Height-dheight >= enemy.position.Y + enemy.texture.Height)
              || (position.Y + dheight >= enemy.position.Y && position.Y + texture.Height - dheight <= enemy.position.Y + enemy.texture.Height)))
                return true;
            return false;
        }

        public  bool intersecsMeta(Forma meta)
        {
            // Unshrunk test: X needs a meta edge inside the player's span; Y needs meta's top
            // inside the player or the player's top inside meta.
            if (((position.X <= meta.position.X && position.X + texture.Width >= meta.position.X)
              || (position.X <= meta.position.X + meta.texture.Width && position.X + texture.Width >= meta.position.X + meta.texture.Width))
                && ((position.Y <= meta.position.Y && position.Y + texture.Height >= meta.position.Y) ||
                   (position.Y <= meta.position.Y + meta.texture.Height && position.Y >= meta.position.Y)))
                return true;
            return false;
        }
        
    }
}
