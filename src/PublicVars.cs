using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Sonic_Invaders
{
    /// <summary>
    /// Global state shared by every class: the textures Game1 loads, the current screen and the
    /// values of the running game.
    /// </summary>
    static class PublicVars
    {
        public static Texture2D txEggman, txEggmanShield;
        public static Texture2D txChronic, txDarkFormFlamingSonic, txDarkSonic, txDemonSonic, txFlash, txKnuckles, txMetalKnuckles, txShadow, txSonic, txSuperSonic;
        public static Texture2D txTails, txPowerUps, txExplosion, txEnemyExplode, txPlayerExplode, txPlayerShot, txEnemyShot, txSheild;
        public static Texture2D txMenuBackground, txStage, txGameBackground;

        /// <summary>
        /// The screen showing: "Main", "Name", "Game", "Stage" or "HighScores".
        /// </summary>
        public static string sLocation = "Main";

        public static bool bBonusExplosion;
        public static bool bTimeStoped;
        public static int iTimeStopCount;
        public static bool bPlayerBlink;
        public static int iPlayerKilledCount;
        public static int iPlayerBulletSpeed;
        public static decimal deEnemySpeed;
        public static decimal deTailsSpeed;
        public static int iEnemysTilTails;
        public static int iLevel;
        public static long lScore;

        static PublicVars()
        {
            ResetGame();
        }

        /// <summary>
        /// Puts every value of the running game back to its starting value; sLocation is left as
        /// it is.
        /// </summary>
        public static void ResetGame()
        {
            bBonusExplosion = false;
            bTimeStoped = false;
            iTimeStopCount = 0;
            bPlayerBlink = false;
            iPlayerKilledCount = 0;
            // The Speed power-up raises it to 10.
            iPlayerBulletSpeed = 6;
            deEnemySpeed = 0.5M;
            deTailsSpeed = 5;
            iEnemysTilTails = 10;
            iLevel = 1;
            lScore = 0;
        }

        /// <summary>
        /// True when the two rectangles overlap.
        /// </summary>
        public static Boolean IntersectPixels(Rectangle rectangleA, Rectangle rectangleB)
        {
            return rectangleA.Intersects(rectangleB);
        }
    }
}
