/*
 * Draws the title background and a play button, and reports a click while the left button is held
 * with the cursor inside the button's rectangle. Game1 polls playCliccato every frame in the main
 * menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace DonkeyBong
{
    public class MainMenu
    {
        public Texture2D sfondo;
        public Texture2D pulsantePlay;
        public Vector2 posizionePulsantePlay = new Vector2(480, 300);

        public bool playCliccato(MouseState mouse)
        {
            // Bounds are inclusive on all four edges; pulsantePlay must be loaded before the first
            // call.
            if (mouse.X >= posizionePulsantePlay.X && mouse.X <= posizionePulsantePlay.X + pulsantePlay.Width && mouse.Y >= posizionePulsantePlay.Y && mouse.Y <= posizionePulsantePlay.Y + pulsantePlay.Height
                && mouse.LeftButton == ButtonState.Pressed)
            {
                return true;
            }

            return false;
        }

        public void draw(SpriteBatch sprite)
        {
            // The background is stretched to a fixed 800 by 600 rectangle, matching Game1's screen
            // size.
            Rectangle recSfondo = new Rectangle(0, 0, 800, 600);
            Rectangle recPulsante = new Rectangle((int)posizionePulsantePlay.X, (int)posizionePulsantePlay.Y, pulsantePlay.Width, pulsantePlay.Height);
            sprite.Draw(sfondo, recSfondo, Color.White);
            sprite.Draw(pulsantePlay, recPulsante, Color.White);
        }
    }
}
