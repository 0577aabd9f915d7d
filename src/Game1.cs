using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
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

        /// <summary>
        /// The name as StringInputKeystate builds it, with its "|" cursor.
        /// </summary>
        internal string sName = "|";
        MouseState msOldState;

        public Game1()
        {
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
        }

        protected override void Update(GameTime gameTime)
        {
            KeyboardState ksState = Keyboard.GetState();
            if (ksState.IsKeyDown(Keys.Escape))
                Exit();

            UpdateScreen(ksState, Mouse.GetState());

            base.Update(gameTime);
        }

        /// <summary>
        /// One update of the screen that PublicVars.sLocation names. A click is the left button
        /// let go over a menu item.
        /// </summary>
        internal void UpdateScreen(KeyboardState ksState, MouseState msState)
        {
            bool bClick = msState.LeftButton == ButtonState.Released && msOldState.LeftButton == ButtonState.Pressed;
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
                                sName = "|";
                                PublicVars.sLocation = "Name";
                                break;
                            case "Exit":
                                Exit();
                                break;
                        }
                    }
                    break;
                case "Name":
                    sName = StringInputKeystate.UpdateString(ksState, sName);
                    break;
            }
        }

        /// <summary>
        /// The text of the item under the mouse, or "" when there is none.
        /// </summary>
        string GetSelectedText(TextGenerator tgMenu)
        {
            foreach (MainMenuItem mItem in tgMenu.GetList())
            {
                if (mItem.bSelected)
                    return mItem.sText;
            }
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
            }

            base.Draw(gameTime);
        }

        void DrawText(string sText, Vector2 vPosition)
        {
            spriteBatch.Begin();
            spriteBatch.DrawString(sfFont, sText, vPosition, Color.White);
            spriteBatch.End();
        }
    }
}
