using Sonic_Invaders;
using Xunit;

// One Game at a time: every test starts its own window.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sonic_Invaders.Tests
{
    static class TestGame
    {
        /// <summary>
        /// A new Game1 run for one frame, as a new start of the program: the real content is loaded.
        /// </summary>
        public static Game1 Start()
        {
            PublicVars.sLocation = "Main";
            Game1 game = new Game1();
            game.RunOneFrame();
            return game;
        }
    }
}
