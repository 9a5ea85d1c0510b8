/*
 * Runs the game as a three-state loop: the main menu waits for play, play handles movement,
 * gravity, lives, level advance, enemy contact and enemy AI, and the end menu waits for replay.
 * Every level change goes through loadLevel, which rebuilds floors, stairs and enemies from a
 * Levels layout, moves player and meta, refills the collision grid and applies per-level enemy
 * tweaks. Update changes all state; Draw renders the current state back to front inside one sprite
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace DonkeyBong
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Selects the branch Update and Draw take; only Update changes it.
        /// </summary>
        private enum GameState 
        {
            MainMenu,
            Playing,
            EndMenu
        };

        //variabili schermo
        private const int maxlevel = 10;
        private Game1.GameState currentGameState = Game1.GameState.MainMenu;
        /// <summary>
        /// Screen size in pixels, also passed to Levels and fillMatrix and used for the player's
        /// right bound and the fall check.
        /// </summary>
        private const int w = 800;
        private const int h = 600;
        private MainMenu menu = new MainMenu();
        private GameEnded menuFine = new GameEnded();

        //variabili globali
        int level = 0;
        /// <summary>
        /// Seconds of play summed from frame time; deaths and level changes keep it, and it is
        /// reset only when play starts or replay is chosen.
        /// </summary>
        float score = 0;
        System.Random rand = new Random();
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Pixels per frame the player falls; LoadContent also makes it the player's walking and
        /// climbing speed.
        /// </summary>
        int gravity = 5;
        private Forma bg = new Forma();
        KeyboardState keyboard = new KeyboardState();
        MouseState mouse = new MouseState();
        private Player player = new Player();
        private List<Enemy> enemies = new List<Enemy>();
        private Forma meta = new Forma();
        /// <summary>
        /// Its char grid, matrix.matrix, is refilled from floors and stairs on each level load and
        /// read by Player's tests and enemy AI.
        /// </summary>
        Matrix matrix = new Matrix(1800, 1600);         // matrice map
        private List<Floor> floors = new List<Floor>();
        private List<Stair> stairs = new List<Stair>();
        private Song backgroundMusic;
        /// <summary>
        /// Never cleared, so the song is started on the first Update only.
        /// </summary>
        bool songPlaying = false;
        private SoundEffect perso;
        private SoundEffect nextLevel;
        private SpriteFont font;
        private Lifes vite;

        public Game1()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Rebuilds the list in place, so list index i always matches positions[i].
        /// </summary>
        public void loadFloors(List<Vector2> positions)
        {
            floors.Clear();
            for (int i = 0; i < positions.Count(); i++)
            {
                floors.Add(new Floor());
               floors[i].setPosition((int)positions[i].X,(int)positions[i].Y);
               // ContentManager caches assets by name, so loading per tile reuses one texture.
               floors[i].texture = this.Content.Load<Texture2D>("brick");
            }
        }

        public void loadStairs(List<Vector2> positions)
        {
            stairs.Clear();
            for (int i = 0; i < positions.Count(); i++)
            {
                stairs.Add(new Stair());
                stairs[i].setPosition((int)positions[i].X, (int)positions[i].Y);
                stairs[i].texture = this.Content.Load<Texture2D>("stair");
            }
        }

        /// <summary>
        /// Enemies start with Enemy's own settings; loadLevel may override speed and direction
        /// afterwards.
        /// </summary>
        public void loadEnemies(List<Vector2> positions)
        {
            enemies.Clear();
            for (int i = 0; i < positions.Count(); i++)
            {
                enemies.Add(new Enemy());
                enemies[i].setPosition((int)positions[i].X, (int)positions[i].Y);
                enemies[i].texture = this.Content.Load<Texture2D>("enemy");
            }
        }

        /// <summary>
        /// Builds a new Levels on each call and takes the layout at index. Order matters: the grid
        /// is filled from the new floor and stair lists, and the tweaks below index the new enemy
        /// list.
        /// </summary>
        public void loadLevel(int index)
        {
            Levels levels = new Levels(w,h);
            Level cur = levels.getLevel(index);
            loadFloors(cur.floors);
            loadStairs(cur.stairs);
            loadEnemies(cur.enemies);
            player.setPosition((int)cur.player.X, (int)cur.player.Y);
            meta.setPosition((int)cur.meta.X, (int)cur.meta.Y);
            // The grid gets only floors and stairs; player, meta and enemies are not written into
            // it.
            matrix.fillMatrix(floors, stairs, w, h);
           
            //ALCUNI NEMICI:
            if (index == 1) {
                // Tweaks pick enemies by their position in the layout's enemy list, so each block
                // assumes that level lists at least that many; multipliers scale the speed
                // loadEnemies left, and levels 0 and 3 get none.
                enemies[2].setDirection(2);
                enemies[1].setSpeed(enemies[1].getSpeed() * 2);
            }
            if (index == 2) {
                enemies[0].setDirection(2);
                enemies[1].setSpeed(enemies[1].getSpeed() * 2);
            }
            if (index == 4)
            {
                enemies[0].setDirection(2);
                enemies[0].setSpeed(enemies[0].getSpeed() * 2);
                enemies[1].setSpeed(enemies[1].getSpeed() * 2);
            }
            if (index == 5)
            {
                enemies[1].setDirection(2);
                enemies[0].setSpeed(enemies[0].getSpeed() * 2);
                enemies[1].setSpeed(enemies[1].getSpeed() * 3);
                enemies[2].setSpeed(enemies[2].getSpeed() * 2);
            }
            if (index == 6)
            {
                enemies[1].setDirection(2);
                enemies[0].setSpeed(2);
                enemies[1].setSpeed(2);
            }
            if (index == 7)
            {
                enemies[0].setDirection(2);
                enemies[1].setDirection(2);
                enemies[5].setDirection(2);
                // Enemy i gets speed i + 1, so enemies 0 to 4 move at 1 to 5; enemy 5 only changes
                // direction and enemy 6 gets 7.
                for (int i = 0; i < 5; i++)
                {
                    enemies[i].setSpeed(i + 1);
                }
                enemies[6].setSpeed(7);
            }
            if (index == 8)
            {
                enemies[1].setSpeed(5);
                enemies[2].setSpeed(8);
                enemies[3].setSpeed(8);
                enemies[4].setSpeed(1);
            }
            if (index == 9)
            {
                enemies[0].setSpeed(5);
                enemies[1].setSpeed(4);
                enemies[2].setSpeed(7);
                enemies[3].setSpeed(6);
                enemies[4].setSpeed(5);
                enemies[5].setSpeed(0);
            }
        }

        private void drawText(GameTime gameTime)
        {
            // level is zero-based, so level 0 is shown as Livello 1.
            spriteBatch.DrawString(font, "Livello " + (level + 1), new Vector2(600, 25), Color.IndianRed);
            spriteBatch.DrawString(font, score.ToString(), new Vector2(20, 75), Color.AliceBlue);
        }

        /// <summary>
        /// Resets progress for a replay; the caller resets the life icons separately.
        /// </summary>
        private void setInitialVariablesValue()
        {
            level = 0;
            score = 0;
            player.setLife(3);
        }

        protected override void Initialize()
        {
            IsMouseVisible = true;
            graphics.PreferredBackBufferWidth = w;
            graphics.PreferredBackBufferHeight = h;
            graphics.IsFullScreen = false;
            // Applies the windowed 800 by 600 mode before base.Initialize, which in XNA goes on to
            // call LoadContent.
            graphics.ApplyChanges();    // applico modifiche
            //----------fine modifiche display--------
            base.Initialize();
        }

        protected override void LoadContent()
        {
            menu.sfondo = this.Content.Load<Texture2D>("mainmenu");
            menu.pulsantePlay = this.Content.Load<Texture2D>("playbutton");
            menuFine.sfondo = this.Content.Load<Texture2D>("endmenu");
            menuFine.pulsanteReplay = this.Content.Load<Texture2D>("replaybutton");
            vite = new Lifes(player.getLife());
            vite.text = this.Content.Load<Texture2D>("life");
            bg.texture = this.Content.Load<Texture2D>("sfondo");
            player.texture = this.Content.Load<Texture2D>("donkey");
            player.setSpeed(gravity);
            meta.texture = this.Content.Load<Texture2D>("meta");
            // loadLevel uses Content but not spriteBatch, so it can run before the batch is
            // created.
            loadLevel(level);
            spriteBatch = new SpriteBatch(GraphicsDevice);

            backgroundMusic = Content.Load<Song>("background");
            MediaPlayer.Volume = 0.3f;
            perso = Content.Load<SoundEffect>("perso");
            nextLevel = Content.Load<SoundEffect>("nextlevel");
            font = Content.Load<SpriteFont>("font");
        }

        protected override void UnloadContent()
        {
            
        }

        protected override void Update(GameTime gameTime)
        {
            mouse = Mouse.GetState();
            keyboard = Keyboard.GetState();

            if (!songPlaying)
            {
                songPlaying = true;
                //This will loop because I told it to loop.
                MediaPlayer.Play(backgroundMusic);
                MediaPlayer.IsRepeating = true;
            }

            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();

            if (currentGameState == Game1.GameState.MainMenu)
            {
                if (menu.playCliccato(mouse) || Keyboard.GetState().IsKeyDown(Keys.Enter))
                {
                    IsMouseVisible = false;
                    // Only score is reset on leaving the menu; level and lives keep their startup
                    // values.
                    score = 0;
                    currentGameState = Game1.GameState.Playing;
                }
            }
            else if (currentGameState == Game1.GameState.Playing)
            {
                // At 60 frames per second each frame adds about 0.0167 seconds.
                score += (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Bounds are checked before the step, so a step can carry the player past the
                // edge: with speed 5 at x = 3, moving left gives x = -2.
                if ((keyboard.IsKeyDown(Keys.A) || keyboard.IsKeyDown(Keys.Left)) && player.position.X > 0)
                    player.setPosition((int)player.position.X - player.getSpeed(), (int)player.position.Y);

                if ((keyboard.IsKeyDown(Keys.D) || keyboard.IsKeyDown(Keys.Right)) && player.position.X + player.texture.Width < w)
                    player.setPosition((int)player.position.X + player.getSpeed(), (int)player.position.Y);

                // Vertical moves require onStair to find a stair cell at the sprite's bottom edge,
                // checked before each move.
                if (player.onStair(matrix.matrix) && (keyboard.IsKeyDown(Keys.Up) || keyboard.IsKeyDown(Keys.W)))
                    player.setPosition((int)player.position.X, (int)player.position.Y - player.getSpeed());

                if (player.onStair(matrix.matrix) && (keyboard.IsKeyDown(Keys.Down) || keyboard.IsKeyDown(Keys.S)))
                    player.setPosition((int)player.position.X, (int)player.position.Y + player.getSpeed());

                // Switching to EndMenu does not stop the rest of this frame, which still applies
                // gravity and collision checks.
                if (player.getLife() == 0)
                {
                    menuFine.setResult(false, score);
                    IsMouseVisible = true;
                    currentGameState = Game1.GameState.EndMenu;
                }

                // level can reach maxlevel through the meta check below; this test sees it on the
                // next frame.
                if (level >= maxlevel)
                {
                    menuFine.setResult(true, score);
                    IsMouseVisible = true;
                    currentGameState = Game1.GameState.EndMenu;
                }

                // Runs after input, so walking off an edge starts the fall in the same frame.
                player.applyGravity(gravity, matrix.matrix, h);

                // A fall past h costs a life, updates the icons and reloads level 0, which returns
                // the player to that layout's start.
                if (player.position.Y > h)             // caduto nel vuoto
                {
                    perso.Play(1.0f, 0.1f, 0.1f);       // 100% volume
                    player.setLife(player.getLife() - 1);
                    vite.setLifes(player.getLife());
                    level = 0;                          // livello 0
                    loadLevel(level);                   // si azzerano le variabili
                }

                if (player.intersecsMeta(meta))             // caduto in meta
                {
                    nextLevel.Play(0.4f, 0.1f, 0.1f);       // 40% volume
                    // level is incremented before loadLevel reads it, so from level 0 this loads
                    // layout 1.
                    loadLevel(++level);
                }

                // controllo nemici
                for (int i = 0; i < enemies.Count(); i++)
                {
                    // Enemy contact has the same penalty as a fall: one life, an icon update and a
                    // restart at level 0.
                    if (player.intersecsEnemy(enemies[i]))
                    {
                        perso.Play(1.0f, 0.1f, 0.1f);       // 100% volume
                        player.setLife(player.getLife() - 1);
                        vite.setLifes(player.getLife());
                        level = 0;                          // livello 0
                        loadLevel(level);                   // si azzerano le variabili
                    }
                }

                // Enemies that fall below y 1100 are removed; i steps back after RemoveAt, so the
                // next enemy still moves this frame.
                for (int i = 0; i < enemies.Count; i++)
                {
                    enemies[i].AI(matrix.matrix);
                    if (enemies[i].position.Y > 1100)
                        enemies.RemoveAt(i--);
                }
            }
            else if (currentGameState == Game1.GameState.EndMenu)
            {
                if (menuFine.replayCliccato(mouse) || Keyboard.GetState().IsKeyDown(Keys.Enter))
                {
                    setInitialVariablesValue();
                    // Matches the 3 lives set by setInitialVariablesValue so the icons agree with
                    // the player's life.
                    vite.setLifes(3);
                    IsMouseVisible = false;
                    level = 0;
                    loadLevel(0);
                    currentGameState = Game1.GameState.Playing;
                }
            }

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            // One batch wraps every state with default deferred sorting, so later draws appear on
            // top.
            spriteBatch.Begin();

            if (currentGameState == Game1.GameState.MainMenu)
            {
                menu.draw(spriteBatch);
            }
            else if (currentGameState == Game1.GameState.Playing)
            {
                // Background first, then tiles, enemies, meta and player, with the HUD text and
                // life icons drawn last over the map.
                bg.draw(spriteBatch);
                //disegno mappa
                for (int i = 0; i < floors.Count(); i++)
                    floors[i].draw(spriteBatch);
                for (int i = 0; i < stairs.Count(); i++)
                    stairs[i].draw(spriteBatch);
                for (int i = 0; i < enemies.Count(); i++)
                    enemies[i].draw(spriteBatch);
                meta.draw(spriteBatch);
                player.draw(spriteBatch);

                drawText(gameTime);

                //disegno vite
                vite.draw(spriteBatch);
            }
            else if (currentGameState == Game1.GameState.EndMenu)
            {
                menuFine.draw(spriteBatch, font);
            }

            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
