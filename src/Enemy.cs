/*
 * Models one formation enemy: its type string picks one of ten textures, its position is moved by
 * the shared PublicVars.deEnemySpeed, and it animates through four 26×26 frames. Move reports when
 * the enemy has reached the side edge it is heading for, while MoveDown drops it 5 pixels; bAlive
 * is cleared by BulletGenerator on a hit.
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
    class Enemy
    {
        public Texture2D txTexture;
        public Vector2 vTileSize = new Vector2(26, 26);
        public Vector2 vPosition = new Vector2(0, 0);

        /// <summary>
        /// Stays 0 until the first UpdateGraphic call, which brings it into the range 1–4.
        /// </summary>
        public int iTile = 0;
        public bool bLeft = true;

        /// <summary>
        /// Cleared by BulletGenerator when the enemy is shot or touches a shield.
        /// </summary>
        public bool bAlive = true;

        public String sType = "";

        public Enemy(String sTypeIn, Vector2 vPositionIn)
        {
            vPosition = vPositionIn;
            sType = sTypeIn;

            switch (sType)
            {
                case "Chronic": txTexture = PublicVars.txChronic;
                    break;
                case "DarkFormFlamingSonic": txTexture = PublicVars.txDarkFormFlamingSonic;
                    break;
                case "DarkSonic": txTexture = PublicVars.txDarkSonic;
                    break;
                case "DemonSonic": txTexture = PublicVars.txDemonSonic;
                    break;
                case "Flash": txTexture = PublicVars.txFlash;
                    break;
                case "Knuckles": txTexture = PublicVars.txKnuckles;
                    break;
                case "MetalKnuckles": txTexture = PublicVars.txMetalKnuckles;
                    break;
                case "Shadow": txTexture = PublicVars.txShadow;
                    break;
                case "Sonic": txTexture = PublicVars.txSonic;
                    break;
                case "SuperSonic": txTexture = PublicVars.txSuperSonic;
                    break;
            }
        }

        /// <summary>
        /// Frame n is cut from X = (n − 1) × 26.
        /// </summary>
        public Rectangle GetDemensions()
        {
            return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
        }

        public Rectangle GetBounding()
        {
            return new Rectangle((int)vPosition.X, (int)vPosition.Y, (int)vTileSize.X, (int)vTileSize.Y);
        }

        /// <summary>
        /// Moves 5 pixels down; the shared speed and direction are left unchanged.
        /// </summary>
        public void MoveDown()
        {
            vPosition.Y += 5;
        }

        /// <summary>
        /// The sign of the shared speed is the direction of every enemy, so only the edge ahead is
        /// tested: with speed 1.5 and an 800-wide window, X reaching 774 returns true.
        /// </summary>
        public Boolean Move(GameWindow gwWindow)
        {
            vPosition.X += (float)PublicVars.deEnemySpeed;

            if (PublicVars.deEnemySpeed > 0)
            {
                if (vPosition.X + vTileSize.X >= gwWindow.ClientBounds.Width)
                { 
                    return true; 
                }
                else 
                { 
                    return false; 
                }
            }
            else
            {
                if (vPosition.X <= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Cycles frames 1→2→3→4→1 when bLeft is false and the reverse when it is true; starting
        /// from 0 with bLeft true, the first call gives 4.
        /// </summary>
        public void UpdateGraphic()
        {
            if (bLeft == false)
            {
                iTile++;

                if (iTile > 4)
                {
                    iTile = 1;
                }
            }
            else
            {
                iTile--;

                if (iTile < 1)
                {
                    iTile = 4;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
        }
    }
}
