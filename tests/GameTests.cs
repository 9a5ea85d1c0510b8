/*
 * Tests the game's gravity, collision-grid, enemy, hit and menu-button logic against one shared
 * running Game1. GameFixture starts the game for one frame so that its Content can supply
 * textures. Each test places shapes with those real textures at fixed coordinates and compares the
 * outcome with numbers worked out from the sizes in the map comment. The map helper builds a fresh
 * grid with one brick and any stairs, and the gravity, stair and enemy tests read that grid.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace DonkeyBong.Tests
{
    /// <summary>
    /// One real game for the whole run: its first frame runs Initialize and LoadContent, and the
    /// tests take the textures from its Content.
    /// </summary>
    public class GameFixture
    {
        /// <summary>
        /// xUnit builds this fixture once and passes the same instance to every GameTests test, so
        /// all of them share this game and its loaded content.
        /// </summary>
        public Game1 game = new Game1();

        public GameFixture()
        {
            game.RunOneFrame();
        }

        /// <summary>
        /// Builds any Forma subtype, gives it a texture from the shared Content, and moves it to x,
        /// y.
        /// </summary>
        public T place<T>(string texture, int x, int y) where T : Forma, new()
        {
            T forma = new T();
            forma.texture = game.Content.Load<Texture2D>(texture);
            forma.setPosition(x, y);
            return forma;
        }
    }

    public class GameTests : IClassFixture<GameFixture>
    {
        private GameFixture f;

        public GameTests(GameFixture f)
        {
            this.f = f;
        }

        // A brick spans x 100 to 220 at floorY; a 70x110 player or 60x110 enemy standing on it at
        // floorY 300 has y 190.
        private char[,] map(int floorY, params Stair[] stairs)
        {
            // A new grid on each call keeps one test's marks out of the next.
            Matrix matrix = new Matrix(1800, 1600);
            matrix.fillMatrix(new List<Floor> { f.place<Floor>("brick", 100, floorY) }, new List<Stair>(stairs), 800, 600);
            return matrix.matrix;
        }

        private static MouseState mouse(int x, int y, ButtonState left)
        {
            // Only the position and the left button vary, while the wheel and the other buttons
            // stay released.
            return new MouseState(x, y, 0, left, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
        }

        [Fact]
        public void StartOpensAn800x600Window()
        {
            Assert.Equal(800, f.game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            Assert.Equal(600, f.game.GraphicsDevice.PresentationParameters.BackBufferHeight);
        }

        [Fact]
        public void PlayerStandsOnAFloorAndFallsOffItsLedge()
        {
            // The player at y 190 with height 110 has its feet at 300, the brick's top, so gravity
            // leaves it in place.
            char[,] matrix = map(300);
            Player player = f.place<Player>("donkey", 120, 190);
            player.applyGravity(5, matrix, 600);
            Assert.Equal(190, player.position.Y);

            // At x 220 the player starts where the brick ends, so nothing is beneath it and one
            // call drops it by the step of 5.
            player.setPosition(220, 190);
            player.applyGravity(5, matrix, 600);
            Assert.Equal(195, player.position.Y);
        }

        [Fact]
        public void GravityHoldsOnOneFootAndAlwaysPullsAtTheBottomEdge()
        {
            char[,] matrix = map(300);
            // The player spans x 210 to 280, so only its left 10 pixels are over the brick, and
            // that is enough to hold it.
            Player player = f.place<Player>("donkey", 210, 190);
            player.applyGravity(5, matrix, 600);
            Assert.Equal(190, player.position.Y);

            // The feet at 488 plus 110 reach the floor at 598, yet near the 600 bottom the player
            // still falls 5, to 493.
            player.setPosition(120, 488);
            player.applyGravity(5, map(598), 600);
            Assert.Equal(493, player.position.Y);
        }

        [Fact]
        public void MapMarksOnlyTheTopFourFloorRowsAndStairsOverFloors()
        {
            char[,] matrix = map(300, f.place<Stair>("stair", 150, 250));
            // A floor at 300 marks rows 300 to 303 as X, and row 304 stays 0.
            Assert.Equal('X', matrix[120, 303]);
            Assert.Equal('0', matrix[120, 304]);
            // The point x 160, y 300 is inside both the stair and the brick, and the stair's V is
            // what remains.
            Assert.Equal('V', matrix[160, 300]);
        }

        [Fact]
        public void PlayerClimbsOnlyWithAStairUnderHisFeet()
        {
            char[,] matrix = map(300, f.place<Stair>("stair", 300, 200));
            // The feet at 90 plus 110 reach 200, the stair's top, and the span 280 to 350 covers
            // the stair at x 300.
            Assert.True(f.place<Player>("donkey", 280, 90).onStair(matrix));
            Assert.False(f.place<Player>("donkey", 120, 190).onStair(matrix));
        }

        [Fact]
        public void EnemyWalksItsFloorAndTurnsAtTheEnd()
        {
            char[,] matrix = map(300);
            Enemy enemy = f.place<Enemy>("enemy", 100, 190);
            // Direction 1 moves the enemy right by 2 per call, from 100 to 102.
            enemy.setDirection(1);
            enemy.AI(matrix);
            Assert.Equal(102, enemy.position.X);

            // The right edge at 162 plus 60 is 222, past the brick's end at 220, so the test
            // expects two steps left, 162 to 160 to 158.
            enemy.setPosition(162, 190);
            enemy.AI(matrix);
            enemy.AI(matrix);
            Assert.Equal(158, enemy.position.X);

            // A new enemy starts right or left at random, so of 64 some take their first step left.
            bool left = false;
            for (int i = 0; i < 64; i++)
            {
                Enemy next = f.place<Enemy>("enemy", 130, 190);
                next.AI(matrix);
                left = left || next.position.X < 130;
            }
            Assert.True(left);
        }

        [Fact]
        public void EnemyHitsOnlyInsideThePlayersShrunkBox()
        {
            Player player = f.place<Player>("donkey", 300, 190);
            // x 355 is the last position that still counts as a hit and 356 misses, while at y 70
            // the enemy stays above the player's box.
            Assert.True(player.intersecsEnemy(f.place<Enemy>("enemy", 355, 190)));
            Assert.False(player.intersecsEnemy(f.place<Enemy>("enemy", 356, 190)));
            Assert.False(player.intersecsEnemy(f.place<Enemy>("enemy", 300, 70)));
        }

        [Fact]
        public void GoalIsReachedByTouchAndEveryLevelLoads()
        {
            Forma meta = f.place<Forma>("meta", 170, 450);
            // At x 100 the player's right edge at 170 meets the goal's left edge, and at 400 it is
            // clear of it.
            Assert.True(f.place<Player>("donkey", 100, 390).intersecsMeta(meta));
            Assert.False(f.place<Player>("donkey", 400, 390).intersecsMeta(meta));

            // Passes as long as loading levels 0 through 10 throws nothing.
            for (int level = 0; level <= 10; level++)
                f.game.loadLevel(level);
        }

        [Fact]
        public void ButtonsCountOnlyWhileTheLeftButtonIsHeldOverThem()
        {
            MainMenu menu = new MainMenu();
            menu.pulsantePlay = f.game.Content.Load<Texture2D>("playbutton");
            // x 680 is the last point on the play button and 681 falls outside it, while a
            // released button never counts.
            Assert.True(menu.playCliccato(mouse(680, 380, ButtonState.Pressed)));
            Assert.False(menu.playCliccato(mouse(681, 380, ButtonState.Pressed)));
            Assert.False(menu.playCliccato(mouse(500, 320, ButtonState.Released)));

            GameEnded fine = new GameEnded();
            fine.pulsanteReplay = f.game.Content.Load<Texture2D>("replaybutton");
            // x 250 is the replay button's left edge, so 249 misses.
            Assert.True(fine.replayCliccato(mouse(250, 275, ButtonState.Pressed)));
            Assert.False(fine.replayCliccato(mouse(249, 275, ButtonState.Pressed)));
        }
    }
}
