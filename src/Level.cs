/*
 * Data holder for one level's layout: top-left points for floor tiles, stair tiles and enemies,
 * plus the player's start and meta's position. Game1.loadLevel reads it to place each sprite.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DonkeyBong
{
    public class Level
    {
        public List<Vector2> floors;
        public List<Vector2> stairs;
        public List<Vector2> enemies;
        public Vector2 player;
        public Vector2 meta;

        public Level()
        {
            floors = new List<Vector2>();
            stairs = new List<Vector2>();
            enemies = new List<Vector2>();
            player = Vector2.Zero;
            meta = Vector2.Zero;
        }
    }
}
