using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sonic_Invaders
{
    /// <summary>
    /// The game class: loads the content, then updates and draws the screen that
    /// PublicVars.sLocation names.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont sfFont;

        BackgroundGenerator bgGenerator;
        internal TextGenerator tgMainMenu;
        TextGenerator tgHighScores;
        internal HighScoreGenerator hsHighScores;

        internal Player pPlayer;
        internal BulletGenerator genBullet;
        internal EnemyGenerator egEnemies;
        internal PowerUpGenerator puGenerator;
        /// <summary>
        /// Made once with the game. NewGame replaces the other generators but only clears and
        /// refills this one.
        /// </summary>
        internal SheildGenerator sheildGen = new SheildGenerator();
        internal ExplosionEngine eeExplosions;
        internal BonusExplosionGenerator beGenerator;

        /// <summary>
        /// One row of the formation for each, level N starting one type later than level N - 1.
        /// </summary>
        static readonly string[] sEnemyTypes = { "Sonic", "Shadow", "Knuckles", "MetalKnuckles", "Flash", "Chronic", "DarkSonic", "SuperSonic", "DemonSonic", "DarkFormFlamingSonic" };

        /// <summary>
        /// Updates left on the Stage screen before the next formation comes in.
        /// </summary>
        int iStageCount = 0;

        /// <summary>
        /// The name as StringInputKeystate builds it, with its "|" cursor.
        /// </summary>
        internal string sName = "|";
        /// <summary>
        /// The mouse as it was on the previous update, kept so that a click is seen once.
        /// </summary>
        MouseState msOldState;

        public Game1()
        {
            // The manager has to be made in the constructor, so that a graphics device exists by
            // the time LoadContent runs.
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            PublicVars.txEggman = Content.Load<Texture2D>("Eggman");
            PublicVars.txEggmanShield = Content.Load<Texture2D>("EggmanShield");
            PublicVars.txChronic = Content.Load<Texture2D>("Chronic");
            PublicVars.txDarkFormFlamingSonic = Content.Load<Texture2D>("DarkFormFlamingSonic");
            PublicVars.txDarkSonic = Content.Load<Texture2D>("DarkSonic");
            PublicVars.txDemonSonic = Content.Load<Texture2D>("DemonSonic");
            PublicVars.txFlash = Content.Load<Texture2D>("Flash");
            PublicVars.txKnuckles = Content.Load<Texture2D>("Knuckles");
            PublicVars.txMetalKnuckles = Content.Load<Texture2D>("MetalKnuckles");
            PublicVars.txShadow = Content.Load<Texture2D>("Shadow");
            PublicVars.txSonic = Content.Load<Texture2D>("Sonic");
            PublicVars.txSuperSonic = Content.Load<Texture2D>("SuperSonic");
            PublicVars.txTails = Content.Load<Texture2D>("Tails");
            PublicVars.txPowerUps = Content.Load<Texture2D>("PowerUps");
            PublicVars.txExplosion = Content.Load<Texture2D>("Explosion");
            PublicVars.txEnemyExplode = Content.Load<Texture2D>("EnemyExplode");
            PublicVars.txPlayerExplode = Content.Load<Texture2D>("PlayerExplode");
            PublicVars.txPlayerShot = Content.Load<Texture2D>("PlayerShot");
            PublicVars.txEnemyShot = Content.Load<Texture2D>("EnemyShot");
            PublicVars.txSheild = Content.Load<Texture2D>("Sheild");
            PublicVars.txMenuBackground = Content.Load<Texture2D>("MenuBackground");
            PublicVars.txStage = Content.Load<Texture2D>("Stage");
            PublicVars.txGameBackground = Content.Load<Texture2D>("GameBackground");
            sfFont = Content.Load<SpriteFont>("Font");

            bgGenerator = new BackgroundGenerator();
            bgGenerator.AddNewBackground("Main", Vector2.Zero);
            bgGenerator.AddNewBackground("Game", Vector2.Zero);
            bgGenerator.AddNewBackground("Stage", Vector2.Zero);

            tgMainMenu = new TextGenerator();
            tgMainMenu.AddText(new Vector2(340, 200), "Start Game", sfFont);
            tgMainMenu.AddText(new Vector2(340, 240), "High Scores", sfFont);
            tgMainMenu.AddText(new Vector2(340, 280), "Exit", sfFont);

            tgHighScores = new TextGenerator();
            tgHighScores.AddText(new Vector2(370, 400), "Back", sfFont);

            // The table is kept beside the game.
            hsHighScores = new HighScoreGenerator(Path.Combine(AppContext.BaseDirectory, "HighScores.txt"));
        }

        protected override void Update(GameTime gameTime)
        {
            KeyboardState ksState = Keyboard.GetState();
            // Escape ends the game from any screen, before that screen gets its update.
            if (ksState.IsKeyDown(Keys.Escape))
                Exit();

            // Input is read here and passed in, so UpdateScreen can also be driven with made-up
            // states.
            UpdateScreen(ksState, Mouse.GetState());

            base.Update(gameTime);
        }

        /// <summary>
        /// One update of the screen that PublicVars.sLocation names. A click is the left button
        /// let go over a menu item.
        /// </summary>
        internal void UpdateScreen(KeyboardState ksState, MouseState msState)
        {
            // Only the update on which the button comes back up counts, so holding it down clicks
            // once.
            bool bClick = msState.LeftButton == ButtonState.Released && msOldState.LeftButton == ButtonState.Pressed;
            // Saved on every screen, including those that ignore the mouse, so a press carried
            // over a change of screen still releases once.
            msOldState = msState;

            bgGenerator.Update();

            switch (PublicVars.sLocation)
            {
                case "Main":
                    tgMainMenu.Update(Window);
                    if (bClick)
                    {
                        switch (GetSelectedText(tgMainMenu))
                        {
                            case "Start Game":
                                // Back to the cursor alone, so the last game's name does not carry
                                // over.
                                sName = "|";
                                PublicVars.sLocation = "Name";
                                break;
                            case "High Scores":
                                PublicVars.sLocation = "HighScores";
                                break;
                            case "Exit":
                                Exit();
                                break;
                        }
                    }
                    break;
                case "Name":
                    sName = StringInputKeystate.UpdateString(ksState, sName);
                    // Only UpdateString can move sLocation to "Game" here. NewGame must run on
                    // that same update, because UpdateGame uses the objects it makes.
                    if (PublicVars.sLocation == "Game")
                        NewGame();
                    break;
                case "Game":
                    UpdateGame(ksState);
                    break;
                case "HighScores":
                    tgHighScores.Update(Window);
                    if (bClick && GetSelectedText(tgHighScores) == "Back")
                        PublicVars.sLocation = "Main";
                    break;
                case "Stage":
                    iStageCount--;
                    // At or below zero, so a count that is already spent leaves after one update.
                    if (iStageCount <= 0)
                    {
                        NewFormation();
                        PublicVars.sLocation = "Game";
                    }
                    break;
            }
        }

        internal void NewGame()
        {
            // PublicVars is reset before the objects are made. NewFormation below picks its rows
            // from PublicVars.iLevel.
            PublicVars.ResetGame();
            pPlayer = new Player(Window);
            genBullet = new BulletGenerator();
            egEnemies = new EnemyGenerator();
            puGenerator = new PowerUpGenerator();
            eeExplosions = new ExplosionEngine();
            beGenerator = new BonusExplosionGenerator(Window);

            sheildGen.ClearAllSheilds();
            // Eight shields 90 apart at y 330, with x running from 70 to 700 (70 + 7 * 90).
            for (int i = 0; i < 8; i++)
                sheildGen.AddNewSheild(new Vector2(70 + i * 90, 330));

            NewFormation();
        }

        /// <summary>
        /// Five rows of ten enemies, below the lane at the top where Tails flies.
        /// </summary>
        void NewFormation()
        {
            // Rows start at index iLevel - 1 and wrap with the modulo. Level 1 runs Sonic to
            // Flash, and level 2 runs Shadow to Chronic. At level 7 the last row is (6 + 4) % 10 =
            // 0, Sonic. Enemies span x 60 to 465 and y 50 to 194.
            for (int iRow = 0; iRow < 5; iRow++)
                for (int iColumn = 0; iColumn < 10; iColumn++)
                    egEnemies.AddEnemy(sEnemyTypes[(PublicVars.iLevel - 1 + iRow) % sEnemyTypes.Length], new Vector2(60 + iColumn * 45, 50 + iRow * 36), Window);
        }

        internal void UpdateGame(KeyboardState ksState)
        {
            if (ksState.IsKeyDown(Keys.Left))
                pPlayer.MoveLeft();
            if (ksState.IsKeyDown(Keys.Right))
                pPlayer.MoveRight(Window);
            if (ksState.IsKeyDown(Keys.Space))
                Fire();
            // The bonus is spent at once, so holding B starts only one blast.
            if (ksState.IsKeyDown(Keys.B) && pPlayer.bBonus)
            {
                PublicVars.bBonusExplosion = true;
                beGenerator.NewBonusExplosion(60);
                pPlayer.bBonus = false;
            }

            genBullet.Update(Window, egEnemies, eeExplosions, puGenerator, pPlayer, sheildGen);
            egEnemies.Update(Window);
            puGenerator.Move(Window);
            puGenerator.Update(pPlayer, Window);
            beGenerator.Update(eeExplosions, egEnemies, puGenerator, genBullet);
            eeExplosions.Update();

            // The flag clears on the update its count reaches zero, and the formation moves again
            // from the next update.
            if (PublicVars.bTimeStoped)
            {
                PublicVars.iTimeStopCount--;
                if (PublicVars.iTimeStopCount <= 0)
                    PublicVars.bTimeStoped = false;
            }

            if (PublicVars.bPlayerBlink)
            {
                PublicVars.iPlayerKilledCount--;
                if (PublicVars.iPlayerKilledCount <= 0)
                {
                    PublicVars.bPlayerBlink = false;
                    // The speed the ship starts with; LooseLife set it to 0.
                    pPlayer.iPlayerSpeed = 4;
                }
            }

            // Lives are checked first, so losing the last life on the same update as the last
            // enemy ends the game instead of starting a level.
            if (pPlayer.GetLives() <= 0)
            {
                // Game over: the name goes into the table without its cursor.
                hsHighScores.AddScore(sName.TrimEnd('|'), PublicVars.lScore);
                PublicVars.sLocation = "HighScores";
            }
            else if (egEnemies.GetEnemyList().Count == 0)
            {
                PublicVars.iLevel++;
                // The Stage screen stays up for 120 updates before the next formation comes in.
                iStageCount = 120;
                PublicVars.sLocation = "Stage";
            }
        }

        /// <summary>
        /// Shots leave from the middle of the ship, and a new one only once the newest player
        /// bullet is gone or has climbed clear of the ship.
        /// </summary>
        void Fire()
        {
            Rectangle rLast = genBullet.GetLastPlayerBulletBounds();
            // Empty bounds mean no player bullet is in the air. Otherwise a shot waits until that
            // bullet's bottom is above the top of the ship.
            if (!rLast.IsEmpty && rLast.Bottom >= pPlayer.vPosition.Y)
                return;

            float fMiddle = pPlayer.vPosition.X + pPlayer.vTileSize.X / 2;
            // The vertical middle of the ship, so shots start inside it.
            float fY = pPlayer.vPosition.Y + pPlayer.vTileSize.Y / 2;

            // Multi-shot is checked first, so it wins when double-shot is also on.
            if (pPlayer.bMultiShot)
            {
                // Three shots 15 apart, centred on the ship.
                genBullet.AddBullet("Player", new Vector2(fMiddle - 15, fY));
                genBullet.AddBullet("Player", new Vector2(fMiddle, fY));
                genBullet.AddBullet("Player", new Vector2(fMiddle + 15, fY));
                // Multi-shot lasts for 30 shots.
                pPlayer.iMultishotCount++;
                // The count is reset along with the flag, so a later multi-shot gets its full 30.
                if (pPlayer.iMultishotCount >= 30)
                {
                    pPlayer.bMultiShot = false;
                    pPlayer.iMultishotCount = 0;
                }
            }
            else if (pPlayer.bDoubleShot)
            {
                genBullet.AddBullet("Player", new Vector2(fMiddle - 8, fY));
                genBullet.AddBullet("Player", new Vector2(fMiddle + 8, fY));
            }
            else
            {
                genBullet.AddBullet("Player", new Vector2(fMiddle, fY));
            }
        }

        /// <summary>
        /// The text of the item under the mouse, or "" when there is none.
        /// </summary>
        string GetSelectedText(TextGenerator tgMenu)
        {
            // The first selected item wins if more than one is selected.
            foreach (MainMenuItem mItem in tgMenu.GetList())
            {
                if (mItem.bSelected)
                    return mItem.sText;
            }
            // "" matches no menu case, so a click off the items does nothing.
            return "";
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            switch (PublicVars.sLocation)
            {
                case "Main":
                    bgGenerator.Draw(spriteBatch, "Main");
                    tgMainMenu.Draw(spriteBatch);
                    break;
                case "Name":
                    bgGenerator.Draw(spriteBatch, "Main");
                    DrawText("Type your name and press Enter:", new Vector2(200, 180));
                    DrawText(sName, new Vector2(200, 220));
                    break;
                case "Game":
                    bgGenerator.Draw(spriteBatch, "Game");
                    sheildGen.Draw(spriteBatch);
                    egEnemies.Draw(spriteBatch);
                    genBullet.Draw(spriteBatch);
                    puGenerator.Draw(spriteBatch);
                    pPlayer.Draw(spriteBatch);
                    eeExplosions.Draw(spriteBatch);
                    DrawText("Score: " + PublicVars.lScore + "   Lives: " + pPlayer.GetLives() + "   Level: " + PublicVars.iLevel, new Vector2(10, 456));
                    break;
                case "HighScores":
                    bgGenerator.Draw(spriteBatch, "Main");
                    DrawText("High Scores", new Vector2(340, 20));
                    hsHighScores.Draw(spriteBatch, sfFont);
                    tgHighScores.Draw(spriteBatch);
                    break;
                case "Stage":
                    bgGenerator.Draw(spriteBatch, "Stage");
                    DrawText("Stage " + PublicVars.iLevel, new Vector2(360, 220));
                    break;
            }

            base.Draw(gameTime);
        }

        /// <summary>
        /// Each call begins and ends its own batch, so it must not be called between another Begin
        /// and End on spriteBatch.
        /// </summary>
        void DrawText(string sText, Vector2 vPosition)
        {
            spriteBatch.Begin();
            spriteBatch.DrawString(sfFont, sText, vPosition, Color.White);
            spriteBatch.End();
        }
    }
}
