/*
 * Keeps separate lists of player, enemy and bonus explosions, created by type string through
 * GenerateNewExplosion. Update advances each one and removes any whose UpdateGraphics returns 10;
 * Draw renders all three lists in one batch.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sonic_Invaders
{
    public class ExplosionEngine
    {
        /// <summary>
        /// The three lists go through the same lifecycle and differ only in the class they hold.
        /// </summary>
        private List<PlayerExplosion> lPlayerExplosion;
        private List<EnemyExplosion> lEnemyExplosion;
        private List<BonusExplosion> lBonusExplosion;

        public ExplosionEngine()
        {
            lPlayerExplosion = new List<PlayerExplosion>();
            lEnemyExplosion = new List<EnemyExplosion>();
            lBonusExplosion = new List<BonusExplosion>();
        }    

        /// <summary>
        /// Stepping i back after each removal keeps the next explosion from being skipped.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < lPlayerExplosion.Count; i++)
            {
                if(lPlayerExplosion[i].UpdateGraphics() == 10){ lPlayerExplosion.RemoveAt(i); i--; }
            }

            for (int i = 0; i < lEnemyExplosion.Count; i++)
            {
                if (lEnemyExplosion[i].UpdateGraphics() == 10) { lEnemyExplosion.RemoveAt(i); i--; }
            }

            for (int i = 0; i < lBonusExplosion.Count; i++)
            {
                if (lBonusExplosion[i].UpdateGraphics() == 10) { lBonusExplosion.RemoveAt(i); i--; }
            }
        }

        /// <summary>
        /// A type other than "Player", "Enemy" or "Bonus" adds nothing.
        /// </summary>
        public void GenerateNewExplosion(Vector2 vPosition, String sType)
        {
            switch (sType)
            {
                case "Player":lPlayerExplosion.Add(new PlayerExplosion(vPosition));
                    break;
                case "Enemy":
                    lEnemyExplosion.Add(new EnemyExplosion(vPosition));
                    break;
                case "Bonus":
                    lBonusExplosion.Add(new BonusExplosion(vPosition));
                    break;
            }            
        }

        /// <summary>
        /// Lists are drawn in order within one batch, so bonus explosions land on top of enemy
        /// ones, and enemy ones on top of the player's. Begin and End are called here, so callers
        /// must not have a batch open.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            foreach (PlayerExplosion plrExpl in lPlayerExplosion)
            {
                plrExpl.Draw(spriteBatch);
            }

            foreach (EnemyExplosion emyExpl in lEnemyExplosion)
            {
                emyExpl.Draw(spriteBatch);
            }

            foreach (BonusExplosion bnsExpl in lBonusExplosion)
            {
                bnsExpl.Draw(spriteBatch);
            }

            spriteBatch.End();
        }
    }
}
