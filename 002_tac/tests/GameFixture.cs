using System.Diagnostics;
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

        /// <summary>
        /// Runs frames as Game.Run does: the window's events (pointer, focus) first, then a Tick.
        /// MonoGame keeps that event loop private, so it is reached by reflection.
        /// </summary>
        public void Frames(int count)
        {
            object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
            MethodInfo handleEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < count; i++)
            {
                handleEvents.Invoke(platform, null);
                Game.Tick();
            }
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

        /// <summary>
        /// Moves or presses the real pointer on the Xvfb display with xdotool, as a player does,
        /// then runs two frames so the game reads it.
        /// </summary>
        public void Pointer(string action)
        {
            using (Process xdotool = Process.Start("xdotool", action))
                xdotool.WaitForExit();
            Frames(2);
        }

        /// <summary>
        /// Moves the pointer to a point of the game window. SDL notices a move through its raw
        /// motion, which a jump of the pointer does not send, so it ends with a one-pixel step.
        /// </summary>
        public void PointerTo(Vector2 point)
        {
            Rectangle window = Game.Window.ClientBounds;
            Pointer("mousemove " + (window.X + (int)point.X + 1) + " " + (window.Y + (int)point.Y) + " mousemove_relative -- -1 0");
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
