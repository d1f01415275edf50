using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace tac
{
    /// <summary>
    /// The main game class for TAC.
    /// </summary>
    public class GameStateManagementGame : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        ScreenManager screenManager;

        /// <summary>
        /// TAC Constructor
        /// </summary>
        public GameStateManagementGame()
        {
            IsMouseVisible = true;
            // Requested size and full-screen mode only take effect when the graphics device is
            // created, so they must be set here, before Run.
            graphics = new GraphicsDeviceManager(this);

            // Set Resolution of screen
            graphics.PreferredBackBufferWidth = Constants.SCREEN_WIDTH;
            graphics.PreferredBackBufferHeight = Constants.SCREEN_HEIGHT;
            graphics.IsFullScreen = Constants.FULL_SCREEN;
            Content.RootDirectory = "Content";

            // Create the screen manager component.
            screenManager = new ScreenManager(this);

            // The screen manager is a game component, so Game.Update and base.Draw drive every
            // screen through it.
            Components.Add(screenManager);

            // Activate the first screens.
            screenManager.AddScreen(new BackgroundScreen(), null);
            // Screens draw in the order they are added, so the background goes first and the menu
            // sits on top of it.
            screenManager.AddScreen(new MainMenuScreen(this.graphics, this.Content), null);
        }

        /// <summary>
        /// Draws the game from background to foreground.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Clears every frame before the screens draw, so nothing from the last frame shows
            // through transparent areas.
            graphics.GraphicsDevice.Clear(Color.Black);

            // The real drawing happens inside the screen manager component.
            base.Draw(gameTime);
        }
    }
}
