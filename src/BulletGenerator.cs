/*
 * Owns every live bullet and runs the per-update combat pass. Update first moves bullets and drops
 * those that left the screen, may fire one enemy shot, then resolves hits in a fixed order: player
 * shots against enemies and Tails, enemy shots against the player, any shot against shields,
 * enemies against shields, and finally player shots against enemy shots. Enemies and Tails are
 * only flagged dead here, never removed from their lists. Every removal inside an index loop steps
 * the index back so the next item is not skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sonic_Invaders
{
    class BulletGenerator
    {
        public List<Bullet> lBullet;

        /// <summary>
        /// Scans from the newest bullet backward and returns the bounds of the first player shot
        /// found; an empty rectangle at the origin means there is none, including when the scan
        /// throws.
        /// </summary>
        public Rectangle GetLastPlayerBulletBounds()
        {
            try
            {
                if (lBullet.Count == 1)
                {
                    if (lBullet[0].sType == "Player")
                    {
                        return lBullet[0].GetBounding();
                    }
                }

                for(int i = lBullet.Count-1; i >= 0; i--)
                {
                    if (lBullet[i].sType == "Player")
                    {
                        return lBullet[i].GetBounding();
                    }
                }

                return new Rectangle(0, 0, 0, 0);
            }
            catch (Exception)
            {
                return new Rectangle(0, 0, 0, 0);
            }
        }

        public BulletGenerator()
        {
            lBullet = new List<Bullet>();
        }

        /// <summary>
        /// Counts bullets whose type string matches exactly, such as "Enemy".
        /// </summary>
        public int GetBulletCount(String sTypeIn)
        {
            int iReturn = 0;

            foreach (Bullet blt in lBullet)
            {
                if (blt.sType == sTypeIn) { iReturn++; }
            }

            return iReturn;
        }

        public void AddBullet(String sType, Vector2 vPosition)
        {
            lBullet.Add(new Bullet(sType, vPosition));
        }

        public void Update(GameWindow gwWindow, EnemyGenerator egEnemy, ExplosionEngine eeExplode, PowerUpGenerator puGenerator, Player pPlayer, SheildGenerator sheildGen)
        {
            for (int i = 0; i < lBullet.Count; i++)
            {
                // Stepping i back after RemoveAt keeps the bullet that slides into slot i from
                // being skipped.
                if (!lBullet[i].UpdateGraphics(gwWindow)) { lBullet.RemoveAt(i); i--; }
            }

            List<Enemy> lEnemies = egEnemy.GetEnemyList();
            List<Tails> lTailsEnemies = egEnemy.GetTailsList();
            List<Sheild> lSheilds = sheildGen.GetList();

            Random rRandom;

            // Fires at most one enemy shot per update, only while enemy shots number fewer than
            // level − 1 and fewer than enemies: at level 1 enemies never fire, and at level 4 up
            // to three shots can be in flight.
            if (GetBulletCount("Enemy") < (PublicVars.iLevel - 1) && lEnemies.Count > 0 && lEnemies.Count > GetBulletCount("Enemy") && !PublicVars.bBonusExplosion && !PublicVars.bTimeStoped)
            {
                rRandom = new Random();
                // The shot starts at a randomly chosen enemy's position; Next's upper bound is
                // exclusive, so every index drawn is valid.
                AddBullet("Enemy", lEnemies[rRandom.Next(0, lEnemies.Count)].vPosition);
            }

            for(int i = 0; i < lEnemies.Count; i++)
            {
                for (int j = 0; j < lBullet.Count; j++)
                {
                    if (lBullet[j].sType == "Player" && lEnemies[i].bAlive)
                    {
                        // A hit explodes the enemy, consumes the bullet, and counts down toward
                        // the next Tails.
                        if (PublicVars.IntersectPixels(lBullet[j].GetBounding(), lEnemies[i].GetBounding()))
                        {
                            eeExplode.GenerateNewExplosion(lEnemies[i].vPosition, "Enemy");
                            lBullet.RemoveAt(j);
                            j--;
                            lEnemies[i].bAlive = false;
                            PublicVars.iEnemysTilTails--;

                            // Reaching zero spawns a Tails and restarts the countdown at 10, so
                            // one more follows after each further ten kills.
                            if (PublicVars.iEnemysTilTails <= 0)
                            {
                                egEnemy.AddEnemy("Tails", new Vector2(0, 0), gwWindow);
                                PublicVars.iEnemysTilTails = 10;
                            }

                            // Each kill makes the formation faster in its current direction: 1.5
                            // becomes 1.6 and −1.5 becomes −1.6.
                            if (PublicVars.deEnemySpeed > 0) { PublicVars.deEnemySpeed += 0.1M; }
                            else
                            { PublicVars.deEnemySpeed -= 0.1M; }
                        }
                    }
                }
            }

            for (int i = 0; i < lTailsEnemies.Count; i++)
            {
                for (int j = 0; j < lBullet.Count; j++)
                {
                    if (lBullet[j].sType == "Player" && lTailsEnemies[i].bAlive)
                    {
                        if (PublicVars.IntersectPixels(lBullet[j].GetBounding(), lTailsEnemies[i].GetBounding()))
                        {
                            eeExplode.GenerateNewExplosion(lTailsEnemies[i].vPosition, "Enemy");
                            lBullet.RemoveAt(j);
                            j--;
                            // A shot Tails drops the power-up it was created with, at its own
                            // position.
                            puGenerator.AddPowerUp(lTailsEnemies[i].sPowerUpType, lTailsEnemies[i].vPosition, gwWindow);
                            lTailsEnemies[i].bAlive = false;
                        }
                    }
                }
            }

            for (int i = 0; i < lBullet.Count; i++)
            {
                if (lBullet[i].sType == "Enemy")
                {
                    // A shield absorbs the hit and is lost; without one the player loses a life
                    // and is put back at X 370.5. Either way the enemy shot is removed.
                    if (PublicVars.IntersectPixels(lBullet[i].GetBounding(), pPlayer.GetBounding()))
                    {
                        if (!pPlayer.bSheild)
                        {
                            eeExplode.GenerateNewExplosion(pPlayer.vPosition, "Player");
                            pPlayer.LooseLife();
                            pPlayer.vPosition.X = 370.5f;
                        }
                        else { pPlayer.LooseSheild(); }
                        lBullet.RemoveAt(i);
                        i--;
                    }
                }
            }

            for (int i = 0; i < lSheilds.Count; i++)
            {
                for (int j = 0; j < lBullet.Count; j++)
                {
                    // Shots from either side wear a shield down by one point each.
                    if (PublicVars.IntersectPixels(lBullet[j].GetBounding(), lSheilds[i].GetBounding()))
                    {
                        lSheilds[i].LoosePoint();
                        lBullet.RemoveAt(j);
                        j--;
                    }
                }
            }

            for (int i = 0; i < lSheilds.Count; i++)
            {
                for (int j = 0; j < lEnemies.Count; j++)
                {
                    // An enemy touching a shield explodes, is flagged dead and costs the shield a
                    // point.
                    if (PublicVars.IntersectPixels(lEnemies[j].GetBounding(), lSheilds[i].GetBounding()))
                    {
                        eeExplode.GenerateNewExplosion(lEnemies[j].vPosition, "Enemy");
                        lSheilds[i].LoosePoint();
                        lEnemies[j].bAlive = false;
                    }
                }
            }

            // Outer index i looks for enemy shots, inner index j for player shots.
            for (int i = 0; i < lBullet.Count; i++)
            {
                for (int j = 0; j < lBullet.Count; j++)
                {
                    if (lBullet[j].sType == "Player")
                    {
                        if (lBullet[i].sType == "Enemy")
                        {
                            // A player bullet that meets an enemy bullet is removed along with it.
                            // The enemy bullet moves down one place when the player bullet stood
                            // before it, and once it is gone the search goes on from the next one.
                            if (PublicVars.IntersectPixels(lBullet[j].GetBounding(), lBullet[i].GetBounding()))
                            {
                                lBullet.RemoveAt(j);
                                if (j < i) { i--; }
                                lBullet.RemoveAt(i);
                                i--;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls Begin and End itself, so it must not be called while another batch is open.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            foreach (Bullet blt in lBullet)
            {
                blt.Draw(spriteBatch);
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Returns the live list itself, so callers see and change this generator's bullets.
        /// </summary>
        public List<Bullet> GetBulletList() { return lBullet; }
    }
}
