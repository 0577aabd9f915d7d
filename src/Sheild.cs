using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sonic_Invaders
{
    /// <summary>
    /// One shield block. Its sheet has four 40 by 16 frames, one for each point it has left.
    /// </summary>
    class Sheild
    {
        public Texture2D txTexture;
        public Vector2 vTileSize = new Vector2(40, 16);
        public Vector2 vPosition = new Vector2(0, 0);

        public int iPoints = 4;
        public bool bDestroyed = false;

        public Sheild(Vector2 vPositionIn)
        {
            txTexture = PublicVars.txSheild;
            vPosition = vPositionIn;
        }

        /// <summary>
        /// Each hit takes a point; with none left the block is destroyed.
        /// </summary>
        public void LoosePoint()
        {
            iPoints--;

            if (iPoints <= 0)
            {
                bDestroyed = true;
            }
        }

        /// <summary>
        /// Four points show frame 1 (x 0), one point frame 4 (x 120).
        /// </summary>
        public Rectangle GetDemensions()
        {
            return new Rectangle((int)((4 - iPoints) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
        }

        public Rectangle GetBounding()
        {
            return new Rectangle((int)vPosition.X, (int)vPosition.Y, (int)vTileSize.X, (int)vTileSize.Y);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
        }
    }
}
