using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Sonic_Invaders.Tests
{
    public class BulletGeneratorTests
    {
        /// <summary>
        /// Runs only the bullet update, using the game's own objects, without moving the enemies or
        /// the player.
        /// </summary>
        static void UpdateBullets(Game1 game)
        {
            game.genBullet.Update(game.Window, game.egEnemies, game.eeExplosions, game.puGenerator, game.pPlayer, game.sheildGen);
        }

        /// <summary>
        /// Both orders, so the result does not depend on which bullet comes first in the list.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PlayerAndEnemyBulletsThatMeetBothGo(bool bPlayerFirst)
        {
            using Game1 game = TestGame.Play();
            // The formation is emptied so that no enemy is in the bullets' path.
            game.egEnemies.GetEnemyList().Clear();
            if (bPlayerFirst)
                game.genBullet.AddBullet("Player", new Vector2(100, 200));
            // Five pixels above the player bullet, close enough for the two to overlap.
            game.genBullet.AddBullet("Enemy", new Vector2(100, 195));
            if (!bPlayerFirst)
                game.genBullet.AddBullet("Player", new Vector2(100, 200));

            UpdateBullets(game);

            Assert.Empty(game.genBullet.GetBulletList());
        }

        [Fact]
        public void EnemyMeetingAShieldBlockExplodesAndCostsItAPoint()
        {
            using Game1 game = TestGame.Play();
            game.egEnemies.GetEnemyList().Clear();
            game.sheildGen.ClearAllSheilds();
            game.egEnemies.AddEnemy("Sonic", new Vector2(50, 50), game.Window);
            // Placed 5 pixels right and 5 down from the enemy, so the block overlaps it.
            game.sheildGen.AddNewSheild(new Vector2(55, 55));

            UpdateBullets(game);

            Assert.False(game.egEnemies.GetEnemyList()[0].bAlive);
            // One point fewer than a new block has.
            Assert.Equal(3, game.sheildGen.GetList()[0].iPoints);
        }

        [Fact]
        public void LastPlayerBulletIsFoundAtTheHeadOfTheList()
        {
            using Game1 game = TestGame.Play();
            game.genBullet.AddBullet("Player", new Vector2(10, 300));
            game.genBullet.AddBullet("Enemy", new Vector2(500, 100));

            // A player bullet is 3 by 12 at its position. The enemy bullet added after it is not
            // counted.
            Assert.Equal(new Rectangle(10, 300, 3, 12), game.genBullet.GetLastPlayerBulletBounds());
        }
    }

    public class InputTests
    {
        [Fact]
        public void AHeldKeyTypesOnce()
        {
            string sName = StringInputKeystate.UpdateString(new KeyboardState(), "|");
            for (int i = 0; i < 5; i++)
                sName = StringInputKeystate.UpdateString(new KeyboardState(Keys.A), sName);
            Assert.Equal("A|", sName);

            sName = StringInputKeystate.UpdateString(new KeyboardState(), sName);
            sName = StringInputKeystate.UpdateString(new KeyboardState(Keys.A), sName);
            Assert.Equal("AA|", sName);
        }

        [Fact]
        public void MenuItemAddedSelectedStartsSelected()
        {
            TextGenerator tgMenu = new TextGenerator();
            tgMenu.AddText(Vector2.Zero, "Start Game", null, true);

            Assert.True(tgMenu.GetList()[0].bSelected);
        }
    }
}
