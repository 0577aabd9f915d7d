/*
 * Animates an enemy explosion across six 32×32 frames of one strip; ExplosionEngine calls
 * UpdateGraphics each update and removes the explosion once it returns 10, which happens on the
 * call after frame 6.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sonic_Invaders
{
    class EnemyExplosion
    {
        public Vector2 vPosition;

        public int iTile = 0;

        public Texture2D txTexture = PublicVars.txEnemyExplode;
        public Vector2 vTileSize = new Vector2(32, 32);

        public EnemyExplosion(Vector2 vPositionIn)
        {
            vPosition = vPositionIn;
        }

        /// <summary>
        /// Frame n is cut from X = (n − 1) × 32, so frame 6 starts at 160.
        /// </summary>
        public Rectangle GetDemensions()
        {
            return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
        }

        /// <summary>
        /// Returns the new frame, 1–6, while animating and 10 afterward; it never removes itself.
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
