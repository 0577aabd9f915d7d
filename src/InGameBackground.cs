/*
 * Draws one background image chosen by type and animates it through iTile, which UpdateGraphic
 * advances and GetDemensions turns into a source rectangle. Main and Stage textures hold two
 * frames side by side that alternate. The Game texture is panned one pixel per update through an
 * 800 by 480 window.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Sonic_Invaders
{
    class InGameBackground
    {
        public Vector2 vPosition;
        public Texture2D txTexture;
        public Vector2 vTileSize;
        public string sType;

        public int iTile = 1;

        public InGameBackground(Vector2 vPositionIn, string sTypeIn)
        {
            switch(sTypeIn)
            {
                case "Game":
                    txTexture = PublicVars.txGameBackground;
                    break;
                case "Main":
                    txTexture = PublicVars.txMenuBackground;
                    break;
                case "Stage":
                    txTexture = PublicVars.txStage;
                    break;
            }
            sType = sTypeIn;
            vPosition = vPositionIn;
            // The type must be Game, Main or Stage; otherwise txTexture stays null and reading
            // Width throws. Each tile is half the texture's width.
            vTileSize = new Vector2(txTexture.Width / 2, txTexture.Height);
        }

        public Rectangle GetDemensions()
        {
            switch (sType)
            {
                case "Main":
                    // Frame iTile - 1: with 1 the rectangle starts at 0, with 2 it starts one tile
                    // width across.
                    return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
                case "Game":
                    return new Rectangle(iTile - 1, 0, 800, 480);
                case "Stage":
                    return new Rectangle((int)((iTile - 1) * vTileSize.X), 0, (int)vTileSize.X, (int)vTileSize.Y);
                default:
                    return new Rectangle(0, 0, 0, 0);
            }
        }



        public void Draw(SpriteBatch spriteBatch, string sTypeIn)
        {
            if (sType == sTypeIn)
            {
                // The red tint needs iTile to be a multiple of 4, so while the bonus runs, a Game
                // background flashes red every fourth update.
                if (PublicVars.bBonusExplosion && iTile % 4 == 0)
                    spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.Red);
                else
                    spriteBatch.Draw(txTexture, vPosition, GetDemensions(), Color.White);
            }
        }

        public void UpdateGraphic()
        {
            switch (sType)
            {
                case "Main":
                case "HighScores":
                case "Stage":
                    iTile++;
                    if (iTile == 3)
                        iTile = 1;
                    break;
                case "Game":
                    iTile++;
                    // Resets before the window runs off the texture: with a width of 2000 the
                    // largest drawn iTile is 1198, so the rectangle spans 1197 to 1997, inside the
                    // texture.
                    if (iTile >= txTexture.Width - 801)
                        iTile = 160;
                    break;
            }
        }


    }
}
