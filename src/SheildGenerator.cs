/*
 * Owns the list of shields that BulletGenerator reads through GetList to apply hits. Destroyed
 * shields are pruned during Draw, so a shield that reaches bDestroyed stays in the list, and can
 * still be hit, until the next draw.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sonic_Invaders
{
    class SheildGenerator
    {
        private List<Sheild> lSheild;

        public List<Sheild> GetList() { return lSheild; }

        /// <summary>
        /// Removing index 0 and stepping back repeats until the list is empty.
        /// </summary>
        public void ClearAllSheilds()
        {
            for (int i = 0; i < lSheild.Count; i++)
            {
                lSheild.RemoveAt(i);
                i--;
            }
        }

        /// <summary>
        /// Adopts the given list itself, so later changes made by either holder affect both.
        /// </summary>
        public void SetList(List<Sheild> lSheildIn) 
        { 
            lSheild = lSheildIn; 
        }
        
        public SheildGenerator()
        {
            lSheild = new List<Sheild>();
        }

        public void AddNewSheild(Vector2 vPosition)
        {
            lSheild.Add(new Sheild(vPosition));
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();

            for(int i = 0; i < lSheild.Count; i++)
            {
                if (lSheild[i].bDestroyed)
                {
                    lSheild.RemoveAt(i);
                    i--;
                }
                else
                {
                    lSheild[i].Draw(spriteBatch);   
                }
            }

            spriteBatch.End();
        }
    }
}
