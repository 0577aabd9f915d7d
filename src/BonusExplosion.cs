/*
 * Plays a one-shot bonus explosion from a strip of 50×47 frames: each UpdateGraphics call advances
 * one frame, and once the sixth has been shown it returns 10, the value ExplosionEngine takes as
 * the signal to drop it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sonic_Invaders
{
    class BonusExplosion
    {
        public Vector2 vPosition;

        public int iTile = 0;

        public Texture2D txTexture = PublicVars.txExplosion;
        public Vector2 vTileSize = new Vector2(50, 47);

        public BonusExplosion(Vector2 vPositionIn)
        {
            vPosition = vPositionIn;
        }

        public Rectangle GetDemensions()
        {
            return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
        }

        /// <summary>
        /// Frames 1–6 map to source X 0–250; the seventh call, with iTile already 6, returns 10
        /// instead of advancing.
        /// </summary>
        public int UpdateGraphics()
        {
            if (iTile < 6)
            {
                iTile++;
                return iTile;
            }
            else
            {
                return 10;
            }
        }

        public void Draw(SpriteBatch sprBatch)
        {
            sprBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
        }
    }
}
