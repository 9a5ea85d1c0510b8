/*
 * Forma subtype with no added members; Game1 loads brick tiles into it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace DonkeyBong
{
    public class Floor : Forma
    {
    }
}
