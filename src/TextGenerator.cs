/*
 * Holds the menu text items and gives them mouse hover feedback. Update tests each item against a
 * 1×1 rectangle at the cursor: the item under it is marked selected and turns green, or yellow
 * while the left button is held; all others are deselected and turn white.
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
    class TextGenerator
    {
        private List<MainMenuItem> lMenuItems;

        public TextGenerator()
        {
            lMenuItems = new List<MainMenuItem>();
        }

        public List<MainMenuItem> GetList() { return lMenuItems; }

        /// <summary>
        /// Items start unselected unless bSelected is passed.
        /// </summary>
        public void AddText(Vector2 vPosition, String sText, SpriteFont sfFont, Boolean bSelected = false)
        {
            lMenuItems.Add(new MainMenuItem(vPosition, sText, sfFont, bSelected));
        }

        public void Draw(SpriteBatch spriteBatch){
            spriteBatch.Begin();
            foreach (MainMenuItem mItem in lMenuItems)
            {
                mItem.Draw(spriteBatch);
            }
            spriteBatch.End();
        }

        /// <summary>
        /// Overlapping items can be selected together, since each one is tested on its own.
        /// </summary>
        public void Update(GameWindow gameWindow)
        {
            foreach (MainMenuItem mItem in lMenuItems)
            {
                // The mouse state is read afresh for each check.
                if (PublicVars.IntersectPixels(mItem.GetBounding(), new Rectangle(Mouse.GetState().X, Mouse.GetState().Y, 1, 1)))
                {
                    mItem.bSelected = true;
                    mItem.cColor = Color.Green;
                    if (Mouse.GetState().LeftButton == ButtonState.Pressed)
                    {
                        mItem.cColor = Color.Yellow;
                    }
                }
                else
                {
                    mItem.bSelected = false;
                    mItem.cColor = Color.White;
                }
            }
        }
    }
}
