/*
 * Runs tic-tac-toe on nine small 3-by-3 boards arranged as one big 3-by-3 board: the mouse player
 * places circles and the computer answers each one with a cross. Update snaps a new left click to
 * a 50-pixel cell corner and records it in list. checkTTTpos and findTTT then write the mark into
 * the matching small TTT board, and crossposition, crosschangepos and check choose a free cell for
 * the reply. isopen reads list and the Big board to tell which small boards can still take marks.
 * Draw paints the grid and every mark from list, and it is also where won small boards are copied
 * into Big, so Big only catches up with a new small-board win when a frame is drawn.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
using System.Linq;

namespace WindowsGame1
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        /// <summary>
        /// Both textures are drawn twice: at 40 by 40 for a single cell and at 145 by 145 for a
        /// small board that has been won.
        /// </summary>
        Texture2D circleTexture, crossTexture;
        G2D_Line line;
        /// <summary>
        /// Top-left corners of every marked cell, always multiples of 50. Entries alternate circle,
        /// cross, circle and so on, and Draw picks each texture from the entry's index, so the
        /// order of entries matters and no entry may be removed on its own.
        /// </summary>
        List<Point> list = new List<Point>();
        /// <summary>
        /// Kept from the previous Update so that a click counts only on the frame the button goes
        /// from released to pressed, not on every frame it is held.
        /// </summary>
        MouseState oldMouseState;
        /// <summary>
        /// UL to DR are the nine small boards, row by row from upper left, numbered 1 to 9 by
        /// findTTT and isopen. Big holds one mark per small board, using the same 0 to 8 order.
        /// </summary>
        TTT UL, UM, UR, ML, MM, MR, DL, DM, DR, Big;
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            Window.Title = "Extend Tic-Tac-Toe";
            IsMouseVisible = true;
            Window.AllowUserResizing = false;
            // The 450-pixel window gives nine 50-pixel cells per side and three 150-pixel small
            // boards per side, and the grid and cell arithmetic below depend on these sizes.
            graphics.PreferredBackBufferWidth = 450;
            graphics.PreferredBackBufferHeight = 450;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Registers the batch so that other code can fetch it from the game's services.
            this.Services.AddService(typeof(SpriteBatch), spriteBatch);
            circleTexture = Content.Load<Texture2D>("circle");
            crossTexture = Content.Load<Texture2D>("cross");
            // Built here rather than in the constructor because G2D_Line needs the graphics
            // device, which exists by the time LoadContent runs.
            line = new G2D_Line(this);
            // Each drawpoint is the top-left corner of a 150-pixel small board and is used when
            // drawing that board's winning mark. Big starts at (0,0) because its mark covers the
            // whole window.
            UL = new TTT(0, 0);
            UM = new TTT(150, 0);
            UR = new TTT(300, 0);
            ML = new TTT(0, 150);
            MM = new TTT(150, 150);
            MR = new TTT(300, 150);
            DL = new TTT(0, 300);
            DM = new TTT(150, 300);
            DR = new TTT(300, 300);
            Big = new TTT(0, 0);
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            MouseState mouseState;
            Point point;
            int i;
            int ind;
            Point crosspoint;

            // The Back button on the first gamepad closes the game.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed) this.Exit();

            mouseState = Mouse.GetState();

            if (mouseState.LeftButton == ButtonState.Pressed &&
                oldMouseState.LeftButton == ButtonState.Released &&
            mouseState.X <= graphics.PreferredBackBufferWidth && mouseState.X >= 0 && mouseState.Y <= graphics.PreferredBackBufferHeight && mouseState.Y >= 0 &&
                // A used cell is not taken again, and once no board is open the game is over.
                !list.Contains(new Point(mouseState.X / 50 * 50, mouseState.Y / 50 * 50)) &&
                Enumerable.Range(1, 9).Any(isopen))
            {
                // Integer division snaps a click to its cell corner: a click at (173, 62) becomes
                // (150, 50).
                point = new Point(mouseState.X / 50 * 50, mouseState.Y / 50 * 50);
                // Gives the cell's place inside its small board, 1 to 9. For (150, 50) this is 4,
                // the middle row's left cell.
                ind = checkTTTpos(point.X, point.Y);
                // Circles and crosses share this list and alternate, circle first; Draw picks the
                // texture from an even or odd index, so every circle added here must be followed
                // by exactly one cross, unless it closed the last open board.
                list.Add(point);
                // findTTT wants a 0-based index, so (150, 50) writes 'o' into UM.oxlist[3].
                findTTT(point.X, point.Y, ind - 1, 0);
                // Prints UM's cells to the console whatever board was clicked; this output has no
                // effect on the game.
                for (i = 0; i < 9; i++)
                    Console.WriteLine(UM.oxlist[i] + "//" + ind);
                // Checked again because the circle may have filled the last free cell of the last
                // open board. A small board won by this circle still counts as open here, since
                // Big is only updated in Draw.
                if (Enumerable.Range(1, 9).Any(isopen))
                {
                    // Passes the circle's own snapped corner, because the cross's board is chosen
                    // from the circle's position inside its board.
                    crosspoint = crossposition(mouseState.X / 50 * 50, mouseState.Y / 50 * 50);
                    ind = checkTTTpos(crosspoint.X, crosspoint.Y);
                    // The cross is written into its TTT board before it is appended to list,
                    // keeping list in circle-then-cross order.
                    findTTT(crosspoint.X, crosspoint.Y, ind - 1, 1);
                    list.Add(crosspoint);
                }
            }

            oldMouseState = mouseState;
            base.Update(gameTime);
        }
        /// <summary>
        /// Returns temp if no entry in list equals it. Otherwise it keeps drawing new random cells
        /// in board TTTpos until it finds one that is not in list.
        /// </summary>
        Point check(List<Point> list, Point temp, int TTTpos)
        {
            System.Console.WriteLine("in check  " + temp);
            for (int i = 0; i < list.Count; i++)
            {
                if (temp == list[i])
                {
                    Console.WriteLine(i);
                    temp = crosschangepos(TTTpos);
                    // Setting i to -1 makes the loop's i++ restart the scan at 0, so each
                    // replacement point is compared with every entry, including those already
                    // passed.
                    i = -1;
                    Console.WriteLine("change" + temp);
                }
            }
            return temp;
        }

        /// <summary>
        /// Picks a random cell inside the small board numbered TTTpos, 1 to 9, moving to another
        /// random board while that one is not open.
        /// </summary>
        Point crosschangepos(int TTTpos)
        {
            Console.WriteLine("TTT " + TTTpos);
            // A new Random object is made on each call, and every draw from it happens inside this
            // call.
            Random ran = new Random();
            // Each coordinate is a random multiple of 50 from 0 to 400 and is clamped to the
            // chosen board further down.
            int x = ran.Next() % 9 * 50;
            int y = ran.Next() % 9 * 50;
            int x1 = 0, x2 = 0, y1 = 0, y2 = 0;
            // Big.oxlist holds a mark for every small board already won, and a full board has no
            // cell left, so the loop moves on to boards that are still open.
            while (!isopen(TTTpos))
                TTTpos = ran.Next() % 9 + 1;
            // x1..x2 and y1..y2 are the top-left corners of the three cells of each column and row
            // in board TTTpos. For board 5 they run from 150 to 250.
            switch (TTTpos)
            {
                case 1: x1 = 0; x2 = 100; y1 = 0; y2 = 100;
                    break;
                case 2: x1 = 150; x2 = 250; y1 = 0; y2 = 100;
                    break;
                case 3: x1 = 300; x2 = 400; y1 = 0; y2 = 100;
                    break;
                case 4: x1 = 0; x2 = 100; y1 = 150; y2 = 250;
                    break;
                case 5: x1 = 150; x2 = 250; y1 = 150; y2 = 250;
                    break;
                case 6: x1 = 300; x2 = 400; y1 = 150; y2 = 250;
                    break;
                case 7: x1 = 0; x2 = 100; y1 = 300; y2 = 400;
                    break;
                case 8: x1 = 150; x2 = 250; y1 = 300; y2 = 400;
                    break;
                case 9: x1 = 300; x2 = 400; y1 = 300; y2 = 400;
                    break;

            }
            // Clamping a value from the whole window biases the choice toward edge cells. For
            // board 5, x values 0 to 150 all become 150 and 250 to 400 all become 250, so only x =
            // 200 picks the middle column.
            if (x > x2)
                x = x2;
            if (x < x1)
                x = x1;
            if (y < y1)
                y = y1;
            if (y > y2)
                y = y2;
            return new Point(x, y);
        }

        /// <summary>
        /// A small board, numbered 1 to 9, is open while it is not marked on the big board and
        /// still has a free cell; a tied board is never marked, but fills up.
        /// </summary>
        bool isopen(int TTTpos)
        {
            // Board 6 has column (6-1)%3 = 2 and row (6-1)/3 = 1, so it counts the points with X
            // from 300 to 449 and Y from 150 to 299. Nine such points means every cell is taken.
            return Big.oxlist[TTTpos - 1] == ' ' &&
                list.Count(p => p.X / 150 == (TTTpos - 1) % 3 && p.Y / 150 == (TTTpos - 1) / 3) < 9;
        }

        /// <summary>
        /// Maps a cell corner to its 1 to 9 place inside its own small board, row by row. Only
        /// multiples of 50 match a step; any other input returns 1.
        /// </summary>
        int checkTTTpos(int x, int y)
        {
            // Reduces the pixel position to an offset of 0, 50 or 100 inside the small board.
            x %= 150;
            y %= 150;
            int i = 1, j = 1;
            // yp starts at -50 so the first row step brings it to 0.
            int yp = -50, xp = 0;
            // Every third step starts a new row: yp steps down by 50 and xp returns to 0.
            for (int k = 1; k <= 9; k++)
            {
                if (k % 3 == 1)
                {
                    yp += 50;
                    xp = 0;
                }
                // j counts the steps that did not match, so at the matching step it equals k. For
                // offset (50, 100), the match is at k = 8 and 8 is returned.
                if (x == xp && y == yp)
                    i = j;
                else
                    j++;
                xp += 50;
            }
            return i;
        }
        /// <summary>
        /// Writes a mark into cell index (0 to 8) of the small board that contains pixel (x, y),
        /// then updates that board's result. use 0 writes 'o' and use 1 writes 'x'.
        /// </summary>
        void findTTT(int x, int y, int index, int use)
        {
            int flag = 0;
            //0~150  0~150
            if (x >= 0 && x < 150 && y >= 0 && y < 150)
                flag = 1;
            else if (x >= 150 && x < 300 && y >= 0 && y < 150)
                flag = 2;
            else if (x >= 300 && x < 450 && y >= 0 && y < 150)
                flag = 3;
            else if (x >= 0 && x < 150 && y >= 150 && y < 300)
                flag = 4;
            else if (x >= 150 && x < 300 && y >= 150 && y < 300)
                flag = 5;
            else if (x >= 300 && x < 450 && y >= 150 && y < 300)
                flag = 6;
            else if (x >= 0 && x < 150 && y >= 300 && y < 450)
                flag = 7;
            else if (x >= 150 && x < 300 && y >= 300 && y < 450)
                flag = 8;
            else if (x >= 300 && x < 450 && y >= 300 && y < 450)
                flag = 9;
            // If no range above matched, for example x = 450, flag stays 0 and no board is
            // changed.
            switch (flag)
            {
                case 1:
                    // Any use value other than 0 or 1 leaves the cell as it was, but the board's
                    // result is still checked again.
                    if (use == 0)
                        UL.oxlist[index] = 'o';
                    else if (use == 1)
                        UL.oxlist[index] = 'x';
                    UL.wintieloss();
                    break;
                case 2:
                    if (use == 0)
                        UM.oxlist[index] = 'o';
                    else if (use == 1)
                        UM.oxlist[index] = 'x';
                    UM.wintieloss();
                    break;
                case 3:
                    if (use == 0)
                        UR.oxlist[index] = 'o';
                    else if (use == 1)
                        UR.oxlist[index] = 'x';
                    UR.wintieloss();
                    break;
                case 4:
                    if (use == 0)
                        ML.oxlist[index] = 'o';
                    else if (use == 1)
                        ML.oxlist[index] = 'x';
                    ML.wintieloss();
                    break;
                case 5:
                    if (use == 0)
                        MM.oxlist[index] = 'o';
                    else if (use == 1)
                        MM.oxlist[index] = 'x';
                    MM.wintieloss();
                    break;
                case 6:
                    if (use == 0)
                        MR.oxlist[index] = 'o';
                    else if (use == 1)
                        MR.oxlist[index] = 'x';
                    MR.wintieloss();
                    break;
                case 7:
                    if (use == 0)
                        DL.oxlist[index] = 'o';
                    else if (use == 1)
                        DL.oxlist[index] = 'x';
                    DL.wintieloss();
                    break;
                case 8:
                    if (use == 0)
                        DM.oxlist[index] = 'o';
                    else if (use == 1)
                        DM.oxlist[index] = 'x';
                    DM.wintieloss();
                    break;
                case 9:
                    if (use == 0)
                        DR.oxlist[index] = 'o';
                    else if (use == 1)
                        DR.oxlist[index] = 'x';
                    DR.wintieloss();
                    break;


            }
        }

        /// <summary>
        /// Chooses where the computer's cross goes. The board is the one whose number equals the
        /// position of the clicked cell inside its own board. If that board is already marked on
        /// the big board or full, another open one is chosen at random.
        /// </summary>
        Point crossposition(int x, int y)
        {
            Console.WriteLine("in");
            // The clicked cell's place in its small board chooses the board for the reply. A
            // circle at (150, 50), place 4, sends the cross to ML.
            int ind = checkTTTpos(x, y);
            Random ran = new Random();
            // These random values are picked and clamped in the same way as in crosschangepos.
            int cx = ran.Next() % 9 * 50;
            int cy = ran.Next() % 9 * 50;
            int x1 = 0, x2 = 0, y1 = 0, y2 = 0;
            // Same open-board search as in crosschangepos, so the cross never lands in a board
            // that is already won or full.
            while (!isopen(ind))
                ind = ran.Next() % 9 + 1;
            switch (ind)
            {
                case 1: x1 = 0; x2 = 100; y1 = 0; y2 = 100;
                    break;
                case 2: x1 = 150; x2 = 250; y1 = 0; y2 = 100;
                    break;
                case 3: x1 = 300; x2 = 400; y1 = 0; y2 = 100;
                    break;
                case 4: x1 = 0; x2 = 100; y1 = 150; y2 = 250;
                    break;
                case 5: x1 = 150; x2 = 250; y1 = 150; y2 = 250;
                    break;
                case 6: x1 = 300; x2 = 400; y1 = 150; y2 = 250;
                    break;
                case 7: x1 = 0; x2 = 100; y1 = 300; y2 = 400;
                    break;
                case 8: x1 = 150; x2 = 250; y1 = 300; y2 = 400;
                    break;
                case 9: x1 = 300; x2 = 400; y1 = 300; y2 = 400;
                    break;

            }
            if (cx > x2)
                cx = x2;
            if (cx < x1)
                cx = x1;
            if (cy < y1)
                cy = y1;
            if (cy > y2)
                cy = y2;
            Point temp = new Point(cx, cy);
            // The clamped cell may already be taken, so check gives a free cell. Any new candidate
            // check draws stays in board ind, because that board was just confirmed open.
            temp = check(list, temp, ind);
            Console.WriteLine("叉叉" + temp + "//" + ind);
            return temp;
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The whole frame is redrawn from list and the board results every time, so nothing
            // from an earlier frame is kept.
            GraphicsDevice.Clear(Color.White);

            spriteBatch.Begin();
            int i, j;
            // For i from 1 to 8, 450 * i / 9 gives 50 * i, one line between each pair of cells.
            // Steps 3 and 6 are skipped here because the thicker red lines below mark those board
            // edges.
            for (i = 1; i < 9; i++)
            {
                if (!(i == 3 || i == 6))
                {
                    line.DrawLine(spriteBatch, new Vector2(graphics.PreferredBackBufferWidth * i / 9, 0),
                        new Vector2(graphics.PreferredBackBufferWidth * i / 9, graphics.PreferredBackBufferHeight), 2, Color.Black);
                    line.DrawLine(spriteBatch, new Vector2(0, graphics.PreferredBackBufferHeight * i / 9),
                    new Vector2(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight * i / 9), 2, Color.Black);
                }
            }
            for (i = 3; i < 9; i += 3)
            {
                line.DrawLine(spriteBatch, new Vector2(graphics.PreferredBackBufferWidth * i / 9, 0),
                                    new Vector2(graphics.PreferredBackBufferWidth * i / 9, graphics.PreferredBackBufferHeight), 10, Color.Red);
                line.DrawLine(spriteBatch, new Vector2(0, graphics.PreferredBackBufferHeight * i / 9),
                new Vector2(graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight * i / 9), 10, Color.Red);

            }
            // Draw Circle
            Rectangle markRectangle;
            for (i = 0; i < list.Count; i++)
            {
                // A 5-pixel inset leaves a 40 by 40 mark inside its 50-pixel cell, so it stays
                // clear of the grid lines.
                markRectangle = new Rectangle(list[i].X + 5, list[i].Y + 5, 40, 40);
                // Even positions in list are the player's circles and odd positions are the
                // computer's crosses.
                if (i % 2 == 0)
                    spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                else
                    spriteBatch.Draw(crossTexture, markRectangle, Color.White);
            }


            markRectangle = new Rectangle(0, 0, 100, 80);

            if (UL.result == 1)
            {
                // A won board gets one mark at its drawpoint that nearly fills the 150-pixel
                // board, drawn over its cell marks.
                markRectangle = new Rectangle(UL.drawpoint.X, UL.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                // Writing the board's mark into Big here, in Draw, is what makes isopen treat the
                // board as closed. The same value is written again on every frame, and Big's
                // result is recomputed each time.
                Big.oxlist[0] = 'o';
                Big.wintieloss();
            }
            if (UM.result == 1)
            {
                markRectangle = new Rectangle(UM.drawpoint.X, UM.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[1] = 'o';
                Big.wintieloss();
            }
            if (UR.result == 1)
            {
                markRectangle = new Rectangle(UR.drawpoint.X, UR.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[2] = 'o';
                Big.wintieloss();
            }
            if (ML.result == 1)
            {
                markRectangle = new Rectangle(ML.drawpoint.X, ML.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[3] = 'o';
                Big.wintieloss();
            }
            if (MM.result == 1)
            {
                markRectangle = new Rectangle(MM.drawpoint.X, MM.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[4] = 'o';
                Big.wintieloss();
            }
            if (MR.result == 1)
            {
                markRectangle = new Rectangle(MR.drawpoint.X, MR.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[5] = 'o';
                Big.wintieloss();
            }
            if (DL.result == 1)
            {
                markRectangle = new Rectangle(DL.drawpoint.X, DL.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[6] = 'o';
                Big.wintieloss();
            }
            if (DM.result == 1)
            {
                markRectangle = new Rectangle(DM.drawpoint.X, DM.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[7] = 'o';
                Big.wintieloss();
            }
            if (DR.result == 1)
            {
                markRectangle = new Rectangle(DR.drawpoint.X, DR.drawpoint.Y, 145, 145);
                spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                Big.oxlist[8] = 'o';
                Big.wintieloss();
            }
            if (UL.result == -1)
            {
                markRectangle = new Rectangle(UL.drawpoint.X, UL.drawpoint.Y, 145, 145);
                // A board won by crosses gets a large cross and an 'x' in Big, in the same way as
                // the circle cases above.
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[0] = 'x';
                Big.wintieloss();
            }
            if (UM.result == -1)
            {
                markRectangle = new Rectangle(UM.drawpoint.X, UM.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[1] = 'x';
                Big.wintieloss();
            }
            if (UR.result == -1)
            {
                markRectangle = new Rectangle(UR.drawpoint.X, UR.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[2] = 'x';
                Big.wintieloss();
            }
            if (ML.result == -1)
            {
                markRectangle = new Rectangle(ML.drawpoint.X, ML.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[3] = 'x';
                Big.wintieloss();
            }
            if (MM.result == -1)
            {
                markRectangle = new Rectangle(MM.drawpoint.X, MM.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[4] = 'x';
                Big.wintieloss();
            }
            if (MR.result == -1)
            {
                markRectangle = new Rectangle(MR.drawpoint.X, MR.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[5] = 'x';
                Big.wintieloss();
            }
            if (DL.result == -1)
            {
                markRectangle = new Rectangle(DL.drawpoint.X, DL.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[6] = 'x';
                Big.wintieloss();
            }
            if (DM.result == -1)
            {
                markRectangle = new Rectangle(DM.drawpoint.X, DM.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[7] = 'x';
                Big.wintieloss();
            }
            if (DR.result == -1)
            {
                markRectangle = new Rectangle(DR.drawpoint.X, DR.drawpoint.Y, 145, 145);
                spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                Big.oxlist[8] = 'x';
                Big.wintieloss();
            }
            // A Big result of 1 or -1 covers the whole 450 by 450 window with a circle or a cross,
            // drawn over every board. A Big tie, result 0, draws nothing extra.
            for (j = 0; j < 9; j++)
            {
                if (Big.result == 1)
                {
                    markRectangle = new Rectangle(Big.drawpoint.X, Big.drawpoint.Y, graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight);
                    spriteBatch.Draw(circleTexture, markRectangle, Color.White);
                }
                if (Big.result == -1)
                {
                    markRectangle = new Rectangle(Big.drawpoint.X, Big.drawpoint.Y, graphics.PreferredBackBufferWidth, graphics.PreferredBackBufferHeight);
                    spriteBatch.Draw(crossTexture, markRectangle, Color.White);
                }
            }
            // Every mark is drawn inside this single Begin and End pair, in the order it was
            // submitted, so later marks appear on top of earlier ones.
            spriteBatch.End();

            base.Draw(gameTime);
        }

        
    }
}
