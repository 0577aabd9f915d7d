/*
 * Runs a screen-clearing bonus in two phases, driven by a frame counter and a shared flag. While
 * iTime is above zero, each Update lowers it by one and scatters 30 bonus explosions at random
 * points inside the window. Once iTime is zero and PublicVars.bBonusExplosion is set, a single
 * Update blows up every Tails and Enemy from the enemy generator, lets each Tails drop its
 * power-up, and empties the bullet list. It then clears the flag and sets both enemy speeds back.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sonic_Invaders
{
    class BonusExplosionGenerator
    {

        GameWindow gwWindow;
        List<BonusExplosion> lBonus;

        Random rndRandom = new Random();

        /// <summary>
        /// Frames of random explosions left: NewBonusExplosion(60) gives 60 updates, 1800
        /// explosions in all.
        /// </summary>
        public int iTime = 0;

        public BonusExplosionGenerator(GameWindow gameWindowIn)
        {
            gwWindow = gameWindowIn;

            lBonus = new List<BonusExplosion>();
        }

        public void NewBonusExplosion(int iTimeIn)
        {
            iTime = iTimeIn;
        }

        public void Update(ExplosionEngine eExplosion, EnemyGenerator egGen, PowerUpGenerator puGenerator, BulletGenerator genBullet)
        {
            if (iTime > 0)
            {
                iTime--;
                for (int i = 0; i < 30; i++)
                {
                    Vector2 vPosition;
                    // Random.Next excludes its upper bound, so X falls in 0 to Width - 1.
                    vPosition.X = rndRandom.Next(0, gwWindow.ClientBounds.Width);
                    vPosition.Y = rndRandom.Next(0, gwWindow.ClientBounds.Height);
                    eExplosion.GenerateNewExplosion(vPosition, "Bonus");
                }
            }
            else
            {
                if (PublicVars.bBonusExplosion == true)
                {


                    //Kill Tails
                    List<Tails> lTailsList = egGen.GetTailsList();
                    List<Enemy> lEnemyList = egGen.GetEnemyList();
                    List<Bullet> lBullet = genBullet.GetBulletList();

                    for (int i = 0; i < lTailsList.Count; i++)
                    {
                        eExplosion.GenerateNewExplosion(lTailsList[i].vPosition, "Enemy");
                        puGenerator.AddPowerUp(lTailsList[i].sPowerUpType, lTailsList[i].vPosition, gwWindow);
                        lTailsList[i].bAlive = false;
                    }

                    for (int i = 0; i < lEnemyList.Count; i++)
                    {
                        eExplosion.GenerateNewExplosion(lEnemyList[i].vPosition, "Enemy");
                        lEnemyList[i].bAlive = false;
                    }

                    for (int i = 0; i < lBullet.Count; i++)
                    {
                        // Removing at i and stepping i back keeps i at 0, so the loop empties the
                        // whole list.
                        lBullet.RemoveAt(i);
                        i--;
                    }

                    PublicVars.bBonusExplosion = false;
                    PublicVars.deTailsSpeed = 5;
                    PublicVars.deEnemySpeed = 0.5M;
                }
            }
        }


    }
}
