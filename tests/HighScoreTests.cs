using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Sonic_Invaders.Tests
{
    public class HighScoreTests
    {
        /// <summary>
        /// The same file Game1 uses, so each test writes or deletes it first.
        /// </summary>
        static readonly string sFile = Path.Combine(AppContext.BaseDirectory, "HighScores.txt");

        static void LoseLastLife(Game1 game, string sName, long lScore)
        {
            // With the cursor, as the Name screen leaves it. UpdateGame trims it off.
            game.sName = sName + "|";
            PublicVars.lScore = lScore;
            game.pPlayer.iLives = 0;
            game.UpdateGame(new KeyboardState());
        }

        [Fact]
        public void GameOverPutsTheScoreInOrderAndKeepsTen()
        {
            // Ten scores from 100 down to 10, held by PLAYER 1 to PLAYER 10.
            File.WriteAllLines(sFile, Enumerable.Range(1, 10).Select(i => (110 - i * 10) + " PLAYER " + i));
            using Game1 game = TestGame.Play();

            LoseLastLife(game, "ACE", 55);

            Assert.Equal("HighScores", PublicVars.sLocation);
            // 55 goes in after 60, and 10 falls off the end.
            Assert.Equal(new long[] { 100, 90, 80, 70, 60, 55, 50, 40, 30, 20 }, game.hsHighScores.GetList().Select(hs => hs.Value));
            Assert.Equal("ACE", game.hsHighScores.GetList()[5].Key);
            Assert.Equal("PLAYER 5", game.hsHighScores.GetList()[4].Key);
            // Draws the table once with the new entry in it.
            game.RunOneFrame();
        }

        [Fact]
        public void TableIsReadBackOnANewStart()
        {
            File.Delete(sFile);
            using (Game1 game = TestGame.Play())
            {
                Assert.Empty(game.hsHighScores.GetList());
                LoseLastLife(game, "NEW ONE", 30);
            }

            using Game1 gameAgain = TestGame.Start();
            Assert.Equal("NEW ONE", Assert.Single(gameAgain.hsHighScores.GetList()).Key);
            Assert.Equal(30, gameAgain.hsHighScores.GetList()[0].Value);
        }
    }
}
