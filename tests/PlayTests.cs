using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Sonic_Invaders.Tests
{
    public class PlayTests
    {
        static readonly KeyboardState ksNone = new KeyboardState();

        [Fact]
        public void EnemyShotDownExplodesAndTheTenthKillSendsTails()
        {
            using Game1 game = TestGame.Play();
            // Five rows of ten.
            Assert.Equal(50, game.egEnemies.GetEnemyList().Count);

            Enemy emyTarget = game.egEnemies.GetEnemyList()[0];
            // Two shots of one volley that hit the same enemy count one kill.
            game.genBullet.AddBullet("Player", emyTarget.vPosition + new Vector2(2, 10));
            // 15 apart, with both shots inside the target.
            game.genBullet.AddBullet("Player", emyTarget.vPosition + new Vector2(17, 10));
            game.UpdateGame(ksNone);

            Assert.DoesNotContain(emyTarget, game.egEnemies.GetEnemyList());
            Assert.Equal(49, game.egEnemies.GetEnemyList().Count);
            // Abs because the formation may be moving either way. One kill takes the speed to 0.6.
            Assert.Equal(0.6M, System.Math.Abs(PublicVars.deEnemySpeed));
            // The count falls by one for each kill.
            Assert.Equal(9, PublicVars.iEnemysTilTails);
            Assert.Empty(game.egEnemies.GetTailsList());

            // Set to 1 so that the next kill sends Tails.
            PublicVars.iEnemysTilTails = 1;
            game.genBullet.AddBullet("Player", game.egEnemies.GetEnemyList()[0].vPosition + new Vector2(10, 10));
            game.UpdateGame(ksNone);

            Assert.Single(game.egEnemies.GetTailsList());
            // Sending Tails sets the count back to 10.
            Assert.Equal(10, PublicVars.iEnemysTilTails);
        }

        [Fact]
        public void TailsShotDownDropsAPowerUpThePlayerCollects()
        {
            using Game1 game = TestGame.Play();
            game.egEnemies.AddEnemy("Tails", Vector2.Zero, game.Window);
            Tails tlsTarget = game.egEnemies.GetTailsList()[0];
            tlsTarget.sPowerUpType = "Sheild";
            // Over the player's column, so the power-up falls onto the ship.
            tlsTarget.vPosition = new Vector2(game.pPlayer.vPosition.X, 0);
            game.genBullet.AddBullet("Player", tlsTarget.vPosition + new Vector2(10, 10));
            game.genBullet.AddBullet("Player", tlsTarget.vPosition + new Vector2(25, 10));

            // Stops on the first update that scores, after at most 120 updates.
            for (int i = 0; i < 120 && PublicVars.lScore == 0; i++)
                game.UpdateGame(ksNone);

            Assert.Empty(game.egEnemies.GetTailsList());
            // Tails is worth 10.
            Assert.Equal(10, PublicVars.lScore);
            Assert.True(game.pPlayer.bSheild);
            Assert.Same(PublicVars.txEggmanShield, game.pPlayer.txTexture);
        }

        [Fact]
        public void EnemyBulletCostsALifeUnlessTheShieldTakesIt()
        {
            using Game1 game = TestGame.Play();
            // Lands inside the ship.
            game.genBullet.AddBullet("Enemy", game.pPlayer.vPosition + new Vector2(20, 10));
            game.UpdateGame(ksNone);

            Assert.Equal(2, game.pPlayer.GetLives());
            Assert.True(PublicVars.bPlayerBlink);

            // Twenty updates are enough for the blink count to run out, after which the ship gets
            // its speed of 4 back.
            for (int i = 0; i < 20; i++)
                game.UpdateGame(ksNone);
            Assert.False(PublicVars.bPlayerBlink);
            Assert.Equal(4, game.pPlayer.iPlayerSpeed);

            // The shield takes the next hit instead of a life. It then goes, along with its
            // texture, and the bullet is removed.
            game.pPlayer.AddPowerUp("Sheild");
            game.genBullet.AddBullet("Enemy", game.pPlayer.vPosition + new Vector2(20, 10));
            game.UpdateGame(ksNone);

            Assert.Equal(2, game.pPlayer.GetLives());
            Assert.False(game.pPlayer.bSheild);
            Assert.Same(PublicVars.txEggman, game.pPlayer.txTexture);
            Assert.Equal(0, game.genBullet.GetBulletCount("Enemy"));
        }

        [Fact]
        public void BonusBlastClearsEnemiesTailsAndBullets()
        {
            using Game1 game = TestGame.Play();
            game.egEnemies.AddEnemy("Tails", Vector2.Zero, game.Window);
            game.genBullet.AddBullet("Enemy", new Vector2(600, 300));
            game.pPlayer.bBonus = true;

            game.UpdateGame(new KeyboardState(Keys.B));
            Assert.True(PublicVars.bBonusExplosion);
            Assert.False(game.pPlayer.bBonus);
            // Runs until the blast ends, for at most 100 updates.
            for (int i = 0; i < 100 && PublicVars.bBonusExplosion; i++)
                game.UpdateGame(ksNone);
            // One more update so that the lists are emptied.
            game.UpdateGame(ksNone);

            Assert.Empty(game.egEnemies.GetEnemyList());
            Assert.Empty(game.egEnemies.GetTailsList());
            Assert.Empty(game.genBullet.GetBulletList());
            // With the formation gone the speed is 0.5.
            Assert.Equal(0.5M, PublicVars.deEnemySpeed);
        }

        [Fact]
        public void TimeStopHoldsTheFormationUntilItsCountRunsOut()
        {
            using Game1 game = TestGame.Play();
            Enemy emyWatched = game.egEnemies.GetEnemyList()[0];
            game.pPlayer.AddPowerUp("TimeStop");
            Vector2 vHeld = emyWatched.vPosition;

            game.UpdateGame(ksNone);
            Assert.Equal(vHeld, emyWatched.vPosition);

            // Cut down to two updates.
            PublicVars.iTimeStopCount = 2;
            game.UpdateGame(ksNone);
            game.UpdateGame(ksNone);
            Assert.False(PublicVars.bTimeStoped);

            // The formation moves again on the first update after the count ran out.
            game.UpdateGame(ksNone);
            Assert.NotEqual(vHeld, emyWatched.vPosition);
        }

        [Fact]
        public void ClearedFormationBringsTheStageScreenAndTheNextLevel()
        {
            using Game1 game = TestGame.Play();
            // Marked dead rather than removed, so the update has to drop them itself.
            foreach (Enemy emy in game.egEnemies.GetEnemyList())
                emy.bAlive = false;
            game.UpdateGame(ksNone);

            Assert.Equal("Stage", PublicVars.sLocation);
            Assert.Equal(2, PublicVars.iLevel);
            // Draws the Stage screen once.
            game.RunOneFrame();

            // At most 200 updates, while the Stage screen waits 120.
            for (int i = 0; i < 200 && PublicVars.sLocation == "Stage"; i++)
                game.UpdateScreen(ksNone, new MouseState());

            Assert.Equal("Game", PublicVars.sLocation);
            Assert.Equal(50, game.egEnemies.GetEnemyList().Count);
            // Level 2 starts the top row one type later, at Shadow.
            Assert.Equal("Shadow", game.egEnemies.GetEnemyList()[0].sType);
            game.RunOneFrame();
        }
    }
}
