/*
 * Holds a sprite's position, texture, speed and tint, and draws it at the texture's own size with
 * its top-left corner at the position. Floor, Stair and Player extend it, and Game1 uses plain
 * instances for the background and meta.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DonkeyBong
{
    public class Forma
    {
        public Vector2 position = Vector2.Zero;
        public Texture2D texture;
        /// <summary>
        /// Default 3; Game1 gives the player the gravity value, 5.
        /// </summary>
        private int speed = 3;
        private Color color = Color.White;

        public Vector2 getPosition()
        {
            return position;
        }

        public int getSpeed()
        {
            return speed;
        }

        public Color getColor()
        {
            return color;
        }

        public Texture2D getTexture()
        {
            return texture;
        }

        public void setPosition(int x, int y)
        {
            position.X = x;
            position.Y = y;
        }

        public void setSpeed(int speed)
        {
            this.speed = speed;
        }

        public void setColor(Color color)
        {
            this.color = color;
        }

        public void draw(SpriteBatch mySprite)
        {
            // Position is truncated to whole pixels, and texture must be assigned before the first
            // draw.
            Rectangle rec = new Rectangle((int)position.X, (int)position.Y, texture.Width, texture.Height);

            mySprite.Draw(texture, rec, null, color, 0.0f, Vector2.Zero, SpriteEffects.None, 1.0f);
        }
    }
}
