/*
 * Tracks remaining lives as a list of empty entries and draws one icon per entry in a row near the
 * top-left corner. Game1 resets the count with setLifes whenever the player's life changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace DonkeyBong
{
    public class Lifes
    {
        public Texture2D text;
        /// <summary>
        /// Carries no data; only the list's length matters.
        /// </summary>
        class Life
        {
        }
        private List<Life> lifes = new List<Life>();

        public Lifes(int total)
        {
            for (int i = 0; i < total; ++i)
            {
                lifes.Add(new Life());
            }
        }

        public void setLifes(int lifes)
        {
            this.lifes.Clear();
            for (int i = 0; i < lifes; ++i)
            {
                this.lifes.Add(new Life());
            }
        }

        public void draw(SpriteBatch sprite)
        {
            for (int i = 0; i < lifes.Count(); ++i)
            {
                // Icon i sits at x = 20 + i*(text.Height + 5); a 30-pixel-high icon puts i = 2 at
                // x = 90.
                Rectangle rec = new Rectangle(20 + text.Height * i + 5 * i, 25, text.Width, text.Height);
                sprite.Draw(text, rec, Color.White);
            }
        }
    }
}
