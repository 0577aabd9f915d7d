/*
 * Holds one line of menu text with its position, font and colour, and draws it with DrawString.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sonic_Invaders
{
    class MainMenuItem
    {
        public Vector2 vPosition;
        public SpriteFont sfFont;
        public string sText = "";
        public Color cColor = Color.White;
        public bool bSelected = false;

        public MainMenuItem(Vector2 vPositionIn, string sTextIn, SpriteFont sfFontIn, bool bSelectedIn = false)
        {
            sfFont = sfFontIn;
            vPosition = vPositionIn;
            sText = sTextIn;
            bSelected = bSelectedIn;
        }

        public Rectangle GetBounding()
        {
            // The bounds match the rendered text: MeasureString gives the string's width and
            // height in this font, measured from vPosition.
            return new Rectangle((int)vPosition.X, (int)vPosition.Y, (int)sfFont.MeasureString(sText).X, (int)sfFont.MeasureString(sText).Y);
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(sfFont, sText, vPosition, cColor);
        }
    }
}
