/*
 * Checks that a freshly started game opens on the main menu, has every Texture2D field of
 * PublicVars loaded, and lists its three menu entries in order.
 */
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Sonic_Invaders.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsOnMainMenuWithEveryTextureLoaded()
        {
            using Game1 game = TestGame.Start();

            Assert.Equal("Main", PublicVars.sLocation);
            // Reflection finds the texture fields, so a newly added Texture2D field is checked
            // without editing this test.
            foreach (FieldInfo fiTexture in typeof(PublicVars).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
                Assert.NotNull(fiTexture.GetValue(null));
            Assert.Equal(new[] { "Start Game", "High Scores", "Exit" }, game.tgMainMenu.GetList().Select(m => m.sText));
        }
    }
}
