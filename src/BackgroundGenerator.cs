/*
 * Keeps a list of scrolling or animated backgrounds, advancing every one each update and drawing
 * only those whose type matches the requested screen. Draw opens and closes its own SpriteBatch
 * batch, so it must not be called while another Begin on the same batch is open.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Sonic_Invaders
{
    class BackgroundGenerator
    {
        List<InGameBackground> lBackground;

        public BackgroundGenerator()
        {
            lBackground = new List<InGameBackground>();
        }

        public void Update()
        {
            for (int i = 0; i < lBackground.Count; i++)
                lBackground[i].UpdateGraphic();
        }

        public void Draw(SpriteBatch spriteBatch, string sTypeToDraw)
        {
            spriteBatch.Begin();

            foreach (InGameBackground ibg in lBackground)
                ibg.Draw(spriteBatch, sTypeToDraw);

            spriteBatch.End();
        }

        public void AddNewBackground(string sType, Vector2 vPosition)
        {
            lBackground.Add(new InGameBackground(vPosition, sType));
        }
    }
}
