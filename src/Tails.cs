/*
 * A bonus enemy that crosses the screen once from a random side, carrying a randomly chosen
 * power-up. Move advances it by the shared deTailsSpeed and reports when it is fully off-screen;
 * during time stop it neither moves nor leaves. BulletGenerator flags it dead on a hit and drops
 * its power-up, and during a bonus explosion Draw flickers it red.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sonic_Invaders
{
    class Tails
    {
        public Texture2D txTexture;
        public Vector2 vPosition = new Vector2(0, 0);
        public string sPowerUpType = "";

        public int iTile = 0;
        public bool bLeft = false;
        
        public Vector2 vTileSize = new Vector2(44, 35);

        public bool bAlive = true;

        /// <summary>
        /// Cycles frames 1–8; the first call moves it from 0 to 1.
        /// </summary>
        public void Update()
        {
            iTile++;

            if (iTile > 8)
            {
                iTile = 1;
            }
        }

        public Tails(GameWindow gwWindow)
        {
            txTexture = PublicVars.txTails;

            Random rRandom = new Random();
            // An even or odd draw from 0–9 picks the direction with equal odds.
            int iRand = rRandom.Next(0, 10);

            switch (iRand % 2)
            {
                case 1:
                    bLeft = true;                    
                    break;
                case 0:
                    bLeft = false;
                    break;
            }

            // Next(0, 100) gives 0–99, so the bands give MultiShot 16%, Bonus 5%, ExtraLife 10%,
            // Sheild 25%, Speed 15%, TimeStop 15% and DoubleShot 14%.
            iRand = rRandom.Next(0, 100);
            if (iRand <= 15) { sPowerUpType = "MultiShot"; } else
            if (iRand <= 20) { sPowerUpType = "Bonus"; } else
            if (iRand <= 30) { sPowerUpType = "ExtraLife"; } else
            if (iRand <= 55) { sPowerUpType = "Sheild"; } else
            if (iRand <= 70) { sPowerUpType = "Speed"; } else
            if (iRand <= 85) { sPowerUpType = "TimeStop"; } else
            { sPowerUpType = "DoubleShot"; }

            // Starts just off-screen on the side it travels from.
            if (bLeft)
            {
                vPosition.X = gwWindow.ClientBounds.Width;
            }
            else
            {
                vPosition.X = -vTileSize.X;
            }
        }

        public Boolean Move(GameWindow gwWindow)
        {
            if (!PublicVars.bTimeStoped)
            {
                if (bLeft)
                {
                    vPosition.X -= (float)PublicVars.deTailsSpeed;
                }
                else
                {
                    vPosition.X += (float)PublicVars.deTailsSpeed;
                }

                // Off-screen means past the far edge: a left-moving Tails, 44 wide, starting at X
                // 800 returns true once X drops below −44.
                if (vPosition.X < -vTileSize.X || vPosition.X > gwWindow.ClientBounds.Width)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // Time stop leaves it in place and never reports it as gone.
            return false;
        }

        /// <summary>
        /// Row 0 of the sheet holds the right-moving frames, and row 1 (Y 35) the left-moving ones.
        /// </summary>
        public Rectangle GetDemensions()
        {
            int iHeight = 0;
            
            if (bLeft)
            {
                iHeight = (int)vTileSize.Y;
            }

            return new Rectangle((int)((iTile - 1) * vTileSize.X), iHeight, (int)vTileSize.X, (int)vTileSize.Y);
        }

        public Rectangle GetBounding()
        {
            return new Rectangle((int)vPosition.X, (int)vPosition.Y, (int)vTileSize.X, (int)vTileSize.Y);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (!PublicVars.bBonusExplosion)
            {
                spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
            }
            else
            {
                // Frames 3 and 6 are tinted red, which gives a flicker.
                if ((iTile % 3) == 0)
                {
                    spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.Red);
                }
                else
                {
                    spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
                }                
            }            
        }
    }
}
