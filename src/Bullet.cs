/*
 * Represents one shot, player or enemy, that BulletGenerator moves, animates and culls each
 * update. The type string picks both the texture and the direction of travel; the texture holds
 * two frames side by side, so the tile is half its width.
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
    class Bullet
    {
        public Texture2D txTexture;
        public String sType;
        public Vector2 vPosition = new Vector2(0, 0);
        public Vector2 vTileSize = new Vector2(2, 2);
        public int iTile = 1;

        public Bullet(String sTypeIn, Vector2 vPositionIn)
        {
            vPosition = vPositionIn;

            sType = sTypeIn;

            switch (sType)
            {
                case "Player":
                    txTexture = PublicVars.txPlayerShot;
                    break;
                case "Enemy":
                    txTexture = PublicVars.txEnemyShot;
                    break;
            }

            // Two frames sit side by side, so a 10-pixel-wide texture gives 5-pixel tiles.
            vTileSize.X = txTexture.Width / 2;
            vTileSize.Y = txTexture.Height;
        }

        public Rectangle GetDemensions()
        {
            return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
        }

        public Rectangle GetBounding()
        {
            return new Rectangle((int)vPosition.X, (int)vPosition.Y, (int)vTileSize.X, (int)vTileSize.Y);
        }

        /// <summary>
        /// Toggles between frames 1 and 2, moves the shot, and returns false once it should be
        /// removed; BulletGenerator removes the bullet on false.
        /// </summary>
        public Boolean UpdateGraphics(GameWindow gwWindow)
        {
            if (iTile == 1)
            {
                iTile = 2;
            }
            else
            {
                iTile = 1;
            }

            switch (sType)
            {
                case "Player":
                    // Player shots freeze during a bonus explosion or while the player blinks, and
                    // leave once they are fully above the top edge.
                    if (!PublicVars.bBonusExplosion && !PublicVars.bPlayerBlink)
                        vPosition.Y -= PublicVars.iPlayerBulletSpeed;

                    if (vPosition.Y + txTexture.Height < 0)
                    {
                        return false;
                    }
                    break;
                case "Enemy":
                    // Enemy shots also freeze during time stop, and fall 5 pixels per update until
                    // they pass below the window.
                    if (!PublicVars.bBonusExplosion && !PublicVars.bTimeStoped && !PublicVars.bPlayerBlink)
                        vPosition.Y += 5;
                    
                    if (vPosition.Y > gwWindow.ClientBounds.Height)
                {
                    return false;
                }
                    break;
                // Any other type is dropped on its first update.
                default:
                    return false;
            }
            return true;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
        }
    }
}
