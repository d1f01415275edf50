/*
 * Keeps the screens in a list with the top one last. Each frame it refreshes the input, then walks
 * a copy of that list from the top down, telling each screen whether a screen above has taken
 * focus or covers it. The first screen found transitioning on or active takes the input. The first
 * such screen that is not a pop-up marks every lower screen as covered, which moves them off
 * toward Hidden. Drawing runs bottom up over the live list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace tac
{
    /// <summary>
    /// Game component holding the stack of screens. Every screen is updated and drawn in the order
    /// it was added; only the top active screen gets the input, and a screen that is not a pop-up
    /// covers the ones beneath it.
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        List<GameScreen> screens = new List<GameScreen>();
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        InputState input = new InputState();

        SpriteBatch spriteBatch;
        SpriteFont font;
        SpriteFont fontSmall;
        Texture2D blankTexture;

        bool isInitialized;

        public SpriteBatch SpriteBatch { get { return spriteBatch; } }

        public SpriteFont Font { get { return font; } }

        public SpriteFont FontSmall { get { return fontSmall; } }

        public ScreenManager(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            base.Initialize();
            isInitialized = true;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = Game.Content.Load<SpriteFont>("Fonts/menuFont");
            fontSmall = Game.Content.Load<SpriteFont>("Fonts/instructionFont");

            blankTexture = new Texture2D(GraphicsDevice, 1, 1);
            // One white pixel, which FadeBackBufferToBlack stretches over the viewport and tints.
            blankTexture.SetData(new[] { Color.White });

            foreach (GameScreen screen in screens)
                screen.LoadContent();
        }

        protected override void UnloadContent()
        {
            foreach (GameScreen screen in screens)
                screen.UnloadContent();
        }

        public override void Update(GameTime gameTime)
        {
            input.Update();
            SoundEngine.Instance.Update();

            // A copy, since screens add and remove screens while they update.
            screensToUpdate.Clear();
            screensToUpdate.AddRange(screens);

            // While the game window is inactive, every screen is told another has focus, so none
            // gets input this frame.
            bool otherScreenHasFocus = !Game.IsActive;
            bool coveredByOtherScreen = false;

            while (screensToUpdate.Count > 0)
            {
                // Taking from the end visits the top first. With a game screen and a pause pop-up
                // on top, the pop-up takes input, and the game screen gets focus taken but is not
                // covered, so it keeps drawing beneath.
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];
                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                if (screen.ScreenState == ScreenState.TransitionOn || screen.ScreenState == ScreenState.Active)
                {
                    if (!otherScreenHasFocus)
                    {
                        screen.HandleInput(input);
                        otherScreenHasFocus = true;
                    }

                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            foreach (GameScreen screen in screens)
            {
                // Screens added later paint over earlier ones; hidden screens still update but do
                // not draw.
                if (screen.ScreenState != ScreenState.Hidden)
                    screen.Draw(gameTime);
            }
        }

        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer)
        {
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            // A screen that was exited and is added again would otherwise be removed at its next
            // Update.
            screen.IsExiting = false;

            // Before Initialize, content waits for the LoadContent loop instead.
            if (isInitialized)
                screen.LoadContent();

            screens.Add(screen);
        }

        /// <summary>
        /// Takes the screen off at once, without a transition.
        /// </summary>
        public void RemoveScreen(GameScreen screen)
        {
            if (isInitialized)
                screen.UnloadContent();

            screens.Remove(screen);
            // Dropping it from the pending copy stops the update loop from reaching a screen
            // removed earlier in the same frame.
            screensToUpdate.Remove(screen);
        }

        public GameScreen[] GetScreens()
        {
            // A copy, so callers such as LoadingScreen.Load can exit or remove screens while
            // looping over it.
            return screens.ToArray();
        }

        /// <summary>
        /// Darkens the whole back buffer by the given alpha (0 to 255), for pop-ups and fades.
        /// </summary>
        public void FadeBackBufferToBlack(int alpha)
        {
            Viewport viewport = GraphicsDevice.Viewport;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spriteBatch.Draw(blankTexture, new Rectangle(0, 0, viewport.Width, viewport.Height), new Color(0, 0, 0, alpha));
            spriteBatch.End();
        }
    }
}
