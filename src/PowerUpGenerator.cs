/*
 * Keeps the power-ups dropped by shot Tails. Move and Update are separate calls: Move forwards
 * each item's own movement, and Update also checks each item against the player.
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
    class PowerUpGenerator
    {
        private List<PowerUp> lPowerUp;

        public PowerUpGenerator()
        {
            lPowerUp = new List<PowerUp>();
        }

        /// <summary>
        /// The game window is passed through to the PowerUp constructor.
        /// </summary>
        public void AddPowerUp(String sTypeIn, Vector2 vPositionIn, GameWindow gameWindow)
        {
            lPowerUp.Add(new PowerUp(sTypeIn, vPositionIn, gameWindow));
        }

        public void Move(GameWindow gameWindow)
        {
            foreach (PowerUp pwr in lPowerUp)
            {
                pwr.Move(gameWindow);
            }
        }

        /// <summary>
        /// Opens and closes its own batch.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            foreach (PowerUp pwr in lPowerUp)
            {
                pwr.Draw(spriteBatch);
            }
            spriteBatch.End();
        }

        /// <summary>
        /// On contact the player gains the power-up's effect, the item is removed and the score
        /// rises by 10; stepping i back keeps the next item from being skipped.
        /// </summary>
        public void Update(Player player, GameWindow gameWindow)
        {
            for (int i = 0; i < lPowerUp.Count; i++)
            {
                lPowerUp[i].Update();
                if (PublicVars.IntersectPixels(lPowerUp[i].GetBounding(), player.GetBounding()))
                {
                    player.AddPowerUp(lPowerUp[i].sType);
                    lPowerUp.RemoveAt(i);
                    PublicVars.lScore += 10;
                    i--;
                }
            }
        }
    }
}
