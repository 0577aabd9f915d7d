/*
 * Holds the player's ship state: position, speed, lives, shield and power-up flags. Movement is
 * clamped to the window, LooseLife starts the shared blink period through PublicVars, and
 * AddPowerUp applies the effect named by a power-up's type string, some of them to shared
 * PublicVars values rather than to the player.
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
    class Player
    {
        public Texture2D txTexture;
        public Vector2 vTileSize = new Vector2(55, 61);
        
        public int iLives = 3;

        public Vector2 vPosition = new Vector2(0, 395);
        
        public int iTileNumber = 0;
        public int iPlayerSpeed = 4;

        public bool bLeft = false;
        public bool bSheild = false;

        public bool bDoubleShot = true;
        public bool bSuperAttack = false;
        public bool bMultiShot = true;
        public Char cWeaponType = 'R';
        public bool bBonus = true;
        public int iMultishotCount = 0;

        public Player(GameWindow gwWindow)
        {
            txTexture = PublicVars.txEggman;
            vPosition.X = 370.5f;
        }

        /// <summary>
        /// Besides the life, a hit stops the player (speed 0), removes double shot, and sets the
        /// shared blink counter to 20 with the blink flag on.
        /// </summary>
        public void LooseLife()
        {
            iLives--;
            iPlayerSpeed = 0;
            bDoubleShot = false;

            PublicVars.iPlayerKilledCount = 20;
            PublicVars.bPlayerBlink = true;
        }

        public void GainLife()
        {
            iLives++;
        }

        public void ResetLife()
        {
            iLives = 3;
        }

        public int GetLives(){
            return iLives;
        }

        /// <summary>
        /// Clamped at the left edge: at X 2 with speed 4 the result is 0.
        /// </summary>
        public void MoveLeft()
        {
            vPosition.X -= iPlayerSpeed;
            if (vPosition.X < 0)
            {
                vPosition.X = 0;
            }

            bLeft = true;
        }

        public void MoveRight(GameWindow gwWindow)
        {
            vPosition.X += iPlayerSpeed;
            // The right edge stays on screen, so a window 800 wide gives a maximum X of 745.
            if (vPosition.X + vTileSize.X > gwWindow.ClientBounds.Width)
            {
                vPosition.X = gwWindow.ClientBounds.Width - vTileSize.X;
            }

            bLeft = false;
        }

        /// <summary>
        /// The shield texture replaces the normal one, so the sprite shows whether a shield is up.
        /// </summary>
        public void GainSheild()
        {
            txTexture = PublicVars.txEggmanShield;
            bSheild = true;
        }

        /// <summary>
        /// Called by BulletGenerator when an enemy shot hits a shielded player; one hit removes the
        /// whole shield.
        /// </summary>
        public void LooseSheild()
        {
            txTexture = PublicVars.txEggman;
            bSheild = false;
        }

        /// <summary>
        /// The strip holds two 55-pixel frames: facing left uses X 0, and facing right uses X 55.
        /// </summary>
        public Rectangle GetDemensions()
        {
            int iTile = 1;
            if (!bLeft)
            {
                iTile = 2;
            }
            
            return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
        }

        /// <summary>
        /// While blinking, the ship is drawn only when iPlayerKilledCount is odd, so it flashes as
        /// that shared counter changes.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            if (!PublicVars.bPlayerBlink)
            {
                spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
            }
            else
            {
                if (PublicVars.iPlayerKilledCount % 2 == 0)
                {
                    //do nothing
                }
                else if (PublicVars.iPlayerKilledCount % 2 == 1)
                {
                    spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
                }
            }
            spriteBatch.End();
        }

        public Rectangle GetBounding()
        {
            return new Rectangle((int)vPosition.X, (int)vPosition.Y, (int)vTileSize.X, (int)vTileSize.Y);
        }

        /// <summary>
        /// Applies a power-up by type; an unknown type does nothing. Speed doubles the default move
        /// speed of 4 to 8 and raises the shared bullet speed.
        /// </summary>
        public void AddPowerUp(String sType)
        {
            switch (sType)
            {
                case "MultiShot":bMultiShot = true;
                    return;
                case "Bonus":
                    bBonus = true;
                    return;
                // Has the same effect as GainLife.
                case "ExtraLife":
                    iLives++;
                    return;
                case "Sheild":
                    GainSheild();
                    return;
                case "Speed":
                    iPlayerSpeed = 8;
                    PublicVars.iPlayerBulletSpeed = 10;
                    return;
                // Next(100, 200) yields 100–199; a first pickup starts time stop with that many
                // ticks, and one taken while time is stopped extends the count instead of
                // resetting it.
                case "TimeStop":
                    if (!PublicVars.bTimeStoped)
                    {
                        PublicVars.bTimeStoped = true;
                        Random rRandom = new Random();
                        PublicVars.iTimeStopCount = rRandom.Next(100, 200);
                    }
                    else
                    {
                        Random rRandom = new Random();
                        PublicVars.iTimeStopCount += rRandom.Next(100, 200);
                    }
                    
                    return;
                case "DoubleShot":
                    bDoubleShot = true;
                    return;
            }
        }
    }
}
