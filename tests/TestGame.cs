using Microsoft.Xna.Framework.Input;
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

        /// <summary>
        /// A new Game1 with a name typed and Enter pressed, as a player starts a game.
        /// </summary>
        public static Game1 Play()
        {
            Game1 game = Start();
            PublicVars.sLocation = "Name";
            game.UpdateScreen(new KeyboardState(), new MouseState());
            game.UpdateScreen(new KeyboardState(Keys.Enter), new MouseState());
            return game;
        }
    }
}
