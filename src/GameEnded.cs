/*
 * Holds and draws the end screen: a background, a replay button and a result message. setResult
 * must run before draw, because draw renders risultato. Both textures must be set before
 * replayCliccato or draw, since each reads their sizes.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace DonkeyBong
{
    public class GameEnded
    {
        private Vector2 posizionePulsanteReplay = new Vector2(250, 275);
        private Vector2 posizioneTesto = new Vector2(200, 130);
        public Texture2D sfondo;
        public Texture2D pulsanteReplay;
        private String risultato;
        private float score;
        private bool result;

        public void setResult(bool result,float score)
        {
            this.result = result;
            this.score = score;
            // The win text includes score as the elapsed seconds; a loss shows fixed text.
            if(result)
                risultato= "COMPLIMENTI!HAI VINTO!\n        CI HAI MESSO:\n     "+score.ToString()+" SECONDI";
            else
                risultato = "HAI PERSO SCARSONE!";
        }
        public bool replayCliccato(MouseState mouse)
        {
            // Bounds are inclusive, so a button 100 wide at X 250 accepts X from 250 to 350. The
            // method returns true on every call while the left button is held over it.
            if( (mouse.X >= posizionePulsanteReplay.X && mouse.X <= posizionePulsanteReplay.X+pulsanteReplay.Width
                && mouse.Y >= posizionePulsanteReplay.Y && mouse.Y <= posizionePulsanteReplay.Y+pulsanteReplay.Height )
                && mouse.LeftButton == ButtonState.Pressed)
                    return true;

            return false;
        }

        public void draw(SpriteBatch sprite,SpriteFont spriteFont)
        {
            Rectangle WindowBox = new Rectangle(0, 0, 800, 600);
            Rectangle bottone = new Rectangle((int)posizionePulsanteReplay.X, (int)posizionePulsanteReplay.Y, pulsanteReplay.Width, pulsanteReplay.Height);
            sprite.Draw(sfondo, WindowBox, Color.White);
            sprite.Draw(pulsanteReplay, bottone, Color.White);
            sprite.DrawString(spriteFont, risultato, posizioneTesto, Color.White);
        }
    }
}
