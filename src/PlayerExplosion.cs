using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sonic_Invaders
{
    class PlayerExplosion
    {
        public Vector2 vPosition;

        public int iTile = 0;

        /// <summary>
        /// Six frames of 55 by 61, the size of the ship.
        /// </summary>
        public Texture2D txTexture = PublicVars.txPlayerExplode;
        public Vector2 vTileSize = new Vector2(55, 61);

        public PlayerExplosion(Vector2 vPositionIn)
        {
            vPosition = vPositionIn;
        }

        public Rectangle GetDemensions()
        {
            return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
        }

        /// <summary>
        /// Steps through frames 1 to 6, then returns 10 on every later call; ExplosionEngine treats
        /// 10 as finished.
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
