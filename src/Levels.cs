/*
 * Builds the data for every stage once, at construction, and returns stages by index. Each Level
 * gets floor, stair and enemy positions, a player start and a goal ('meta') position. The first
 * five stages place rows as offsets from the height h, and later stages use absolute coordinates;
 * w is never read. In the h-based stages, rows are 120 pixels apart, and enemies and the player
 * start 110 above the floor row they belong to.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
namespace DonkeyBong
{
    class Levels
    {
        /// <summary>
        /// Stages in play order; the index given to getLevel is the position of a stage's Add call
        /// below, counting from 0, so 0 to 10 are valid.
        /// </summary>
        List<Level> livelli = new List<Level>();
        
        public Levels(int w, int h)
        {
           #region livello1
            // Stage 0 has five floor pieces 120 apart on the row at h - 100, from X 170 to 650,
            // and one piece a row higher at h - 220.
            livelli.Add(new Level());
            livelli[0].floors.Add(new Vector2(170, h - 100));
            livelli[0].floors.Add(new Vector2(290, h - 100));
            livelli[0].floors.Add(new Vector2(410, h - 100));
            livelli[0].floors.Add(new Vector2(530, h - 100));
            livelli[0].floors.Add(new Vector2(650, h - 100));
            livelli[0].floors.Add(new Vector2(400, h - 100-120));
            
            // Both stairs sit at the upper row's height, h - 220, one on each side of the raised
            // floor piece at X 400.
            livelli[0].stairs.Add(new Vector2(520, h - 100-120));
            livelli[0].stairs.Add(new Vector2(350, h - 100-120));
     
            // With h = 600, this enemy starts at (170, 390), 110 above the floor row at 500, on
            // the same row as the player's start at (600, 390).
            livelli[0].enemies.Add(new Vector2(170, h-100-110));
            livelli[0].player = new Vector2(600, h - 100-110);
            // The goal is 50 above the bottom row, at its left end, across the stage from the
            // player.
            livelli[0].meta = new Vector2(170, h - 100 - 50);
            #endregion
            #region livello2
            // Stage 1 has bottom-row pieces from X 100 to 580 at h - 100, three pieces from 100 to
            // 340 on the row above, and one piece two rows up at h - 340.
            livelli.Add(new Level());
            livelli[1].floors.Add(new Vector2(100, h - 100));
            livelli[1].floors.Add(new Vector2(220, h - 100));
            livelli[1].floors.Add(new Vector2(340, h - 100));
            livelli[1].floors.Add(new Vector2(460, h - 100));
            livelli[1].floors.Add(new Vector2(340, h - 100 - 120));
            livelli[1].floors.Add(new Vector2(220, h - 100 - 120));
            livelli[1].floors.Add(new Vector2(100, h - 100 - 120));
            livelli[1].floors.Add(new Vector2(580, h - 100 ));
            livelli[1].floors.Add(new Vector2(350, h - 100 - 120-120));

            livelli[1].stairs.Add(new Vector2(550, h - 100 - 120));
            livelli[1].stairs.Add(new Vector2(460, h - 100 - 120 - 120));

            // Two enemies start on the bottom row and one on the middle row, each 110 above its
            // floor.
            livelli[1].enemies.Add(new Vector2(250, h - 100 - 110));
            livelli[1].enemies.Add(new Vector2(230, h - 100 - 120 - 110));
            livelli[1].enemies.Add(new Vector2(200, h - 100 - 110));

            // The player and goal are set field by field; with h = 600 the goal is (100, 330), 50
            // above the left end of the middle row.
            livelli[1].player.X = 620; livelli[1].player.Y =  h - 100 - 110;
            livelli[1].meta.X = 100; livelli[1].meta.Y = h - 100 - 120-50;
           #endregion
            // Stage 2 has five bottom pieces from X 100 to 580, plus three pieces two rows up from
            // 160 to 400, with no floor on the middle row.
            livelli.Add(new Level());
            livelli[2].floors.Add(new Vector2(100, h - 100));
            livelli[2].floors.Add(new Vector2(220, h - 100));
            livelli[2].floors.Add(new Vector2(340, h - 100));
            livelli[2].floors.Add(new Vector2(460, h - 100));
            livelli[2].floors.Add(new Vector2(580, h - 100));
            livelli[2].floors.Add(new Vector2(280, h - 100 - 120 - 120));
            livelli[2].floors.Add(new Vector2(160, h - 100 - 120 - 120));
            livelli[2].floors.Add(new Vector2(400, h - 100 - 120 - 120));

            // Three stairs stack at X 400 at h - 220, h - 340 and h - 460, and one more sits at X
            // 630 at h - 460.
            livelli[2].stairs.Add(new Vector2(400, h - 100 - 120));
            livelli[2].stairs.Add(new Vector2(400, h - 100 - 120-120));
            livelli[2].stairs.Add(new Vector2(400, h - 100 - 120 - 120-120));
            livelli[2].stairs.Add(new Vector2(630, h - 100 - 120 - 120 - 120));
            livelli[2].enemies.Add(new Vector2(200, h - 100 - 110));
            livelli[2].enemies.Add(new Vector2(130, h - 100 - 120 - 120-110));
            livelli[2].enemies.Add(new Vector2(200, h - 100 - 120 - 120-110));
            livelli[2].player.X = 540; livelli[2].player.Y = h - 100 - 110;
            // The goal's Y is the absolute value 200, not an offset from h.
            livelli[2].meta.X = 750; livelli[2].meta.Y =200;
            // Stage 3 bases its lowest floor on h - 130 instead of h - 100, and the pieces above
            // it are offset by a further 100.
            livelli.Add(new Level());
            livelli[3].floors.Add(new Vector2(50, h - 130));
            livelli[3].floors.Add(new Vector2(500,  h - 130-100));
            livelli[3].floors.Add(new Vector2(620, h - 130-100));
            // Stair offsets of 60 and 60 + 100 put these two between floor heights; with h = 600
            // they are at Y 410 and 310.
            livelli[3].stairs.Add(new Vector2(280, h - 130-60));
            livelli[3].stairs.Add(new Vector2(400, h - 130-60-100));
            livelli[3].stairs.Add(new Vector2(570, h - 130-100));
            livelli[3].enemies.Add(new Vector2(650, h - 130 - 100-110));
            livelli[3].player.X = 100; livelli[3].player.Y = h - 130-110;
            // The goal is absolute, at (650, 500).
            livelli[3].meta.X = 650; livelli[3].meta.Y = 500;

            // Stage 4 gives each piece its own offset from h; with h = 600 the floors sit at Y
            // 300, 80, 270, 270, 400 and 500, not on 120-pixel rows.
            livelli.Add(new Level());
            livelli[4].floors.Add(new Vector2(60, h - 300));
            livelli[4].floors.Add(new Vector2(400, h - 520));
            livelli[4].floors.Add(new Vector2(400, h - 330));
            livelli[4].floors.Add(new Vector2(570, h - 330));
            livelli[4].floors.Add(new Vector2(680, h - 200));
            livelli[4].floors.Add(new Vector2(530, h - 100));

            // Three stairs share X 350, at Y h - 520, h - 400 and h - 280 (80, 200 and 320 when h
            // = 600).
            livelli[4].stairs.Add(new Vector2(350, h - 400));
            livelli[4].stairs.Add(new Vector2(350, h - 280));
            livelli[4].stairs.Add(new Vector2(350, h - 520));
            livelli[4].stairs.Add(new Vector2(520, h - 380));

            livelli[4].enemies.Add(new Vector2(500, h - 330 - 110));
            livelli[4].enemies.Add(new Vector2(550, h - 330 - 110));
            livelli[4].enemies.Add(new Vector2(530, h - 100 - 110));
            // The player starts 110 above the floor at h - 300, on that floor's X of 60.
            livelli[4].player.X = 60; livelli[4].player.Y = h - 300 - 110;
            livelli[4].meta.X = 700; livelli[4].meta.Y = h - 100;
            // From stage 5 on, all coordinates are absolute and do not depend on h.
            livelli.Add(new Level());
            livelli[5].floors.Add(new Vector2(20, 310));
            // Adds 30 stairs: for i from 1 to 10, X runs from 270 to 720 in steps of 50, on each
            // of the rows Y 130, 250 and 370.
            for (int i = 1;i <= 10;i++)
            {
                livelli[5].stairs.Add(new Vector2(220 + i * 50, 250));
                livelli[5].stairs.Add(new Vector2(220 + i * 50, 130));
                livelli[5].stairs.Add(new Vector2(220 + i * 50, 370));
            }
            // Three enemies start on the stair rows at Y 130, 250 and 370; the fourth starts at Y
            // 20, above them all.
            livelli[5].enemies.Add(new Vector2(200, 130));
            livelli[5].enemies.Add(new Vector2(500, 250));
            livelli[5].enemies.Add(new Vector2(450, 370));
            livelli[5].enemies.Add(new Vector2(270, 20));

            livelli[5].player.X = 100; livelli[5].player.Y = 200;
            livelli[5].meta.X = 780; livelli[5].meta.Y = 270;
            // Stage 6 mixes floor pieces at Y 200, 370, 460 and 510.
            livelli.Add(new Level());
            livelli[6].floors.Add(new Vector2(650, 510));
            livelli[6].floors.Add(new Vector2(200, 460));
            livelli[6].floors.Add(new Vector2(320, 460));
            livelli[6].floors.Add(new Vector2(480, 200));
            livelli[6].floors.Add(new Vector2(360, 200));
            livelli[6].floors.Add(new Vector2(240, 200));
            livelli[6].floors.Add(new Vector2(440, 460));
            livelli[6].floors.Add(new Vector2(40, 370));
            // Three stairs stack at X 600, 110 apart, from Y 420 up to 200; the sums on the next
            // two lines give X 440 and 150.
            livelli[6].stairs.Add(new Vector2(600, 420));
            livelli[6].stairs.Add(new Vector2(600, 310));
            livelli[6].stairs.Add(new Vector2(600, 200));
            livelli[6].stairs.Add(new Vector2(400+40, 160));
            livelli[6].stairs.Add(new Vector2(100+50, 370));
            livelli[6].enemies.Add(new Vector2(250, 350));
            livelli[6].enemies.Add(new Vector2(300, 90));
            livelli[6].enemies.Add(new Vector2(80, 260));
            livelli[6].player.X = 700; livelli[6].player.Y = 400;
            livelli[6].meta.X = 120; livelli[6].meta.Y = 310;
            // Stage 7 places floors on three rows, Y 120, 270 and 500, with a single piece on the
            // top row above the player's start at (370, 10).
            livelli.Add(new Level());
            livelli[7].floors.Add(new Vector2(340, 120));
            livelli[7].floors.Add(new Vector2(220, 270));
            livelli[7].floors.Add(new Vector2(340, 270));
            livelli[7].floors.Add(new Vector2(460, 270));
            livelli[7].floors.Add(new Vector2(100, 270));
            livelli[7].floors.Add(new Vector2(580, 270));
            livelli[7].floors.Add(new Vector2(300, 500));
            livelli[7].floors.Add(new Vector2(420, 500));
            livelli[7].floors.Add(new Vector2(540, 500));
            livelli[7].floors.Add(new Vector2(180, 500));
            livelli[7].stairs.Add(new Vector2(375, 50));
            livelli[7].stairs.Add(new Vector2(375, 250));
            // The first four Add calls use only two positions, so two pairs of enemies start
            // overlapping at (250, 160) and (310, 160); the stage has seven enemies.
            livelli[7].enemies.Add(new Vector2(250, 160));
            livelli[7].enemies.Add(new Vector2(310, 160));
            livelli[7].enemies.Add(new Vector2(250, 160));
            livelli[7].enemies.Add(new Vector2(310, 160));
            livelli[7].enemies.Add(new Vector2(350, 160));
            livelli[7].enemies.Add(new Vector2(410, 160));
            livelli[7].enemies.Add(new Vector2(150, 390));
            livelli[7].player.X = 370; livelli[7].player.Y = 10;
            livelli[7].meta.X = 80; livelli[7].meta.Y = 500;
            livelli.Add(new Level());
            livelli[8].floors.Add(new Vector2(580, 170));
            livelli[8].floors.Add(new Vector2(450, 170));
            livelli[8].floors.Add(new Vector2(330, 170));
            livelli[8].floors.Add(new Vector2(300, 370));
            livelli[8].floors.Add(new Vector2(460, 470));
            livelli[8].floors.Add(new Vector2(650, 470));
            livelli[8].floors.Add(new Vector2(700, 170));
            livelli[8].floors.Add(new Vector2(420, 370));
            livelli[8].stairs.Add(new Vector2(400, 170));
            // Adds 13 stairs along Y 500, with X from 140 to 740 in steps of 50, for 14 stairs in
            // total with the one at (400, 170).
            for (int i = 0; i < 13; i++)
                livelli[8].stairs.Add(new Vector2(100 + 40 + 50*i , 500));
            livelli[8].enemies.Add(new Vector2(290, 60));
            livelli[8].enemies.Add(new Vector2(310, 260));
            livelli[8].enemies.Add(new Vector2(450, 360));
            livelli[8].enemies.Add(new Vector2(670, 360));
            livelli[8].enemies.Add(new Vector2(350, 489));
            livelli[8].player.X = 600; livelli[8].player.Y = 60;
            livelli[8].meta.X = 80; livelli[8].meta.Y = 500;
            // Stage 9 has floors at Y 280, 300, 400, 500 and 560.
            livelli.Add(new Level());
            livelli[9].floors.Add(new Vector2(200, 280));
            livelli[9].floors.Add(new Vector2(280, 560));
            livelli[9].floors.Add(new Vector2(400, 560));
            livelli[9].floors.Add(new Vector2(160, 560));
            livelli[9].floors.Add(new Vector2(95, 400));
            livelli[9].floors.Add(new Vector2(215, 400));
            livelli[9].floors.Add(new Vector2(570, 500));
            livelli[9].floors.Add(new Vector2(540, 300));
            livelli[9].floors.Add(new Vector2(660, 300));
            livelli[9].floors.Add(new Vector2(420, 300));
            // Five stairs form a column at X 45, from Y 10 down to 490 in steps of 120; 600 - 80
            // below gives X 520.
            livelli[9].stairs.Add(new Vector2(20+25, 10));
            livelli[9].stairs.Add(new Vector2(20 + 25, 130));
            livelli[9].stairs.Add(new Vector2(20 + 25, 250));
            livelli[9].stairs.Add(new Vector2(20 + 25, 370));
            livelli[9].stairs.Add(new Vector2(20 + 25, 490));
            livelli[9].stairs.Add(new Vector2(295 + 25, 250));
            livelli[9].stairs.Add(new Vector2(600 - 80 , 500));
            livelli[9].enemies.Add(new Vector2(220, 170));
            livelli[9].enemies.Add(new Vector2(200, 290));
            livelli[9].enemies.Add(new Vector2(250, 290));
            livelli[9].enemies.Add(new Vector2(310, 450));
            livelli[9].enemies.Add(new Vector2(550, 390));
            livelli[9].enemies.Add(new Vector2(160, 450));
            livelli[9].enemies.Add(new Vector2(500, 190));
            livelli[9].player.X = 50; livelli[9].player.Y = 450;
            livelli[9].meta.X = 300; livelli[9].meta.Y = 500;

            // The final stage sets only a player start of (100, 100) and a goal at the origin; no
            // floors, stairs or enemies are added to it.
            livelli.Add(new Level());
            livelli[10].player.X = 100;
            livelli[10].player.Y = 100;
            livelli[10].meta.X = 0;
            livelli[10].meta.Y = 0;
        }

        /// <summary>
        /// This is the List indexer, so an index outside 0 to 10 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Level getLevel( int index)
        {
            return livelli[index]; 
        }

    }
}
