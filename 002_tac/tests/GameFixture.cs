using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tac.Tests
{
    /// <summary>
    /// One real game window (under Xvfb) for all tests, since MonoGame runs one game at a time.
    /// </summary>
    public sealed class GameFixture : System.IDisposable
    {
        public GameFixture()
        {
            // The game opens its level files against the current directory, as the start does.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(GameStateManagementGame).Assembly.Location));
            Game = new GameStateManagementGame();
            Game.RunOneFrame();
            Screens = Game.Components.OfType<ScreenManager>().Single();
            StartScreens = Screens.GetScreens();
            Graphics = (GraphicsDeviceManager)Game.Services.GetService(typeof(Microsoft.Xna.Framework.Graphics.IGraphicsDeviceService));
        }

        public GameStateManagementGame Game { get; }
        public ScreenManager Screens { get; }
        public GameScreen[] StartScreens { get; }
        public GraphicsDeviceManager Graphics { get; }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Game.Tick();
        }

        /// <summary>
        /// Leaves only the given screens, as LoadingScreen does between menus and the game.
        /// </summary>
        public void Show(params GameScreen[] screens)
        {
            foreach (GameScreen screen in Screens.GetScreens())
                Screens.RemoveScreen(screen);
            foreach (GameScreen screen in screens)
                Screens.AddScreen(screen, PlayerIndex.One);
            Frames(2);
        }

        public Game1 StartLevel(string file)
        {
            Player.ResetPlayerID();
            Game1 game = new Game1(Graphics, file);
            Show(game);
            return game;
        }

        public static T Field<T>(object owner, string name)
        {
            System.Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
