using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sonic_Invaders
{
    /// <summary>
    /// Owns the enemy formation and the Tails that fly across the top.
    /// </summary>
    class EnemyGenerator
    {
        private List<Enemy> lEnemy;
        private List<Tails> lTails;

        public EnemyGenerator()
        {
            lEnemy = new List<Enemy>();
            lTails = new List<Tails>();
        }

        public List<Enemy> GetEnemyList() { return lEnemy; }

        public List<Tails> GetTailsList() { return lTails; }

        /// <summary>
        /// "Tails" makes a Tails, which places itself; any other type is an Enemy at vPosition.
        /// </summary>
        public void AddEnemy(String sType, Vector2 vPosition, GameWindow gwWindow)
        {
            if (sType == "Tails")
                lTails.Add(new Tails(gwWindow));
            else
                lEnemy.Add(new Enemy(sType, vPosition));
        }

        public void Update(GameWindow gwWindow)
        {
            if (!PublicVars.bTimeStoped)
            {
                // Every enemy moves first; if any reached its edge the whole formation turns and
                // steps down.
                bool bEdge = false;
                foreach (Enemy emy in lEnemy)
                {
                    if (emy.Move(gwWindow)) { bEdge = true; }
                }

                if (bEdge)
                {
                    PublicVars.deEnemySpeed = -PublicVars.deEnemySpeed;
                    foreach (Enemy emy in lEnemy)
                    {
                        emy.MoveDown();
                        emy.bLeft = PublicVars.deEnemySpeed < 0;
                    }
                }
            }

            foreach (Enemy emy in lEnemy)
            {
                emy.UpdateGraphic();
            }

            for (int i = 0; i < lTails.Count; i++)
            {
                lTails[i].Update();
                if (lTails[i].Move(gwWindow)) { lTails[i].bAlive = false; }
            }

            lEnemy.RemoveAll(emy => !emy.bAlive);
            lTails.RemoveAll(tls => !tls.bAlive);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            foreach (Enemy emy in lEnemy)
            {
                emy.Draw(spriteBatch);
            }
            foreach (Tails tls in lTails)
            {
                tls.Draw(spriteBatch);
            }
            spriteBatch.End();
        }
    }
}
