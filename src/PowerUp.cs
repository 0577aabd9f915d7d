/*
 * A falling power-up pickup drawn from a shared sprite sheet. The constructor keeps it
 * horizontally inside the window and picks its second animation frame from the type string. Update
 * alternates iTile between frame 1 and that frame, and GetDemensions turns iTile into the source
 * rectangle that Draw uses. Move drops it 4 pixels per call until it rests 24 pixels above the
 * window's bottom edge.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sonic_Invaders
{
    class PowerUp
    {
        public Texture2D txTexture;
        /// <summary>
        /// Keeps the raw type string passed in, even one that matches no case below.
        /// </summary>
        public String sType = "";
        public Vector2 vTileSize = new Vector2(28, 32);
        public int iTile = 1;
        public int iAnimation = 0;
        public Vector2 vPosition = new Vector2(0, 0);

        public PowerUp(string sTypeIn, Vector2 vPositionIn, GameWindow gameWindow)
        {
            txTexture = PublicVars.txPowerUps;
            vPosition = vPositionIn;

            // Clamp so the 28-pixel-wide tile stays within the client width; at width 800 an X of
            // 790 becomes 772.
            if (vPosition.X < 0)
            {
                vPosition.X = 0;
            }
            if (vPosition.X + vTileSize.X > gameWindow.ClientBounds.Width)
            {
                vPosition.X = gameWindow.ClientBounds.Width - vTileSize.X;
            }

            // Determine which type of power up has been dropped, and the animation relating too it
            switch (sTypeIn)
            {
                // Any string not listed leaves iAnimation at 0, so Update then alternates between
                // tiles 1 and 0.
                case "MultiShot":
                    iAnimation = 2;
                    break;
                case "Bonus":
                    iAnimation = 3;
                    break;
                case "ExtraLife":
                    iAnimation = 4;
                    break;
                case "Sheild":
                    iAnimation = 5;
                    break;
                case "Speed":
                    iAnimation = 6;
                    break;
                case "TimeStop":
                    iAnimation = 7;
                    break;
                case "DoubleShot":
                    iAnimation = 8;
                    break;
            }
            sType = sTypeIn;
        }

        public Rectangle GetBounding()
        {
            return new Rectangle((int)vPosition.X, (int)vPosition.Y, (int)vTileSize.X, (int)vTileSize.Y);
        }

        public void Update()
        {
            // Change between two frames for animation
            if (iTile == 1)
            {
                // Frame 1 is common to every type; the type-specific frame is shown on alternate
                // calls.
                iTile = iAnimation;
            }
            else
            {
                iTile = 1;
            }
        }

        public void Move(GameWindow gamewindow)
        {

            // Powerup move position is incremented in the Y, this moves the power up down the screen
            vPosition.Y += 4;

            // With height 600, Y stops at 600 - 24 - 32 = 544, and later calls keep it there.
            if (vPosition.Y + vTileSize.Y > gamewindow.ClientBounds.Height - 24)
            {
                vPosition.Y = gamewindow.ClientBounds.Height - 24 - vTileSize.Y;
            }

        }

        public Rectangle GetDemensions()
        {
            // Frames sit side by side in one row, tile n starting at (n-1)*28, so iTile 3 reads x
            // 56 to 84.
            return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Color.White draws the frame untinted.
            spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
        }
    }
}
