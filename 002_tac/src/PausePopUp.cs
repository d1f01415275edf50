/*
 * Pause pop-up offering "Resume Game" and "Quit Game" over a darkened view of the screens below.
 * Constructing it pauses all playing music, and leaving through resume or cancel resumes it.
 * Quitting instead opens a QuitPopUp and closes this screen without resuming the music.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace tac
{
    class PausePopUp : MenuScreen
    {
        GraphicsDeviceManager graphics;
        ContentManager content;
        Texture2D bg;


        public PausePopUp(GraphicsDeviceManager graphics, ContentManager content)

            : base(graphics, content)
        {
            this.graphics = graphics;
            this.content = content;
            // Mark the cancel entry as a pop up.
            IsPopup = true;

            // Create our menu entries.
            MenuItem resumeMenuEntry = new MenuItem("Resume Game");
            MenuItem quitMenuEntry = new MenuItem("Quit Game");

            // Hook up menu event handlers.
            resumeMenuEntry.Selected += OnCancel;
            quitMenuEntry.Selected += QuitGameMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(resumeMenuEntry);
            MenuEntries.Add(quitMenuEntry);

            bg = content.Load<Texture2D>("Graphics/confirmBox");
            // Music pauses as soon as the screen is constructed, not when it first draws.
            SoundEngine.Instance.ControlMusic("Pause");
        }

        void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The QuitPopUp is added before this screen exits, so the game stays covered by a
            // pop-up.
            ScreenManager.AddScreen(new QuitPopUp(graphics, content), e.PlayerIndex);
            ExitScreen();
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            SoundEngine.Instance.ControlMusic("Resume");
            ExitScreen();
        }


        public override void Draw(GameTime gameTime)
        {
            // The darkening is two thirds of the transition alpha: fully on, 255 gives 170.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // A box band 180 tall from y = 260, whose alpha follows the transition.
            spriteBatch.Draw(bg, new Rectangle(0, 260, 1027, 180), new Color(255, 255, 255, (int)TransitionAlpha));

            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
