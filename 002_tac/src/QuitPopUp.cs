/*
 * A popup menu offering to quit to the main menu or cancel. Creating it pauses the music; quitting
 * stops the music and loads a background screen and the main menu through the loading screen,
 * while cancelling resumes the music and closes the popup. Draw dims what lies beneath, paints the
 * confirmation box, then lets the base menu draw its entries on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;



namespace tac
{
    class QuitPopUp : MenuScreen
    {

        GraphicsDeviceManager graphics;
        ContentManager content;
        Texture2D bg;

        public QuitPopUp(GraphicsDeviceManager graphics, ContentManager content)
            : base(graphics, content)
        {
            this.graphics = graphics;
            this.content = content;

            IsPopup = true;

            MenuItem quitMenu = new MenuItem("Quit Game");
            MenuItem cancelMenu = new MenuItem("Cancel");

            quitMenu.Selected += QuitSelected;
            cancelMenu.Selected += OnCancel;

            MenuEntries.Add(quitMenu);
            MenuEntries.Add(cancelMenu);

            SoundEngine.Instance.ControlMusic("Pause");
        }
        private void QuitSelected(object sender, PlayerIndexEventArgs e)
        {
            SoundEngine.Instance.ControlMusic("Stop");

            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                                           new MainMenuScreen(graphics, content));
        }
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            SoundEngine.Instance.ControlMusic("Resume");
            ExitScreen();
        }
        public override void Draw(GameTime gameTime)
        {
            // Dimming follows two thirds of the transition alpha, so it fades in and out with the
            // popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            bg = content.Load<Texture2D>("Graphics/confirmBox");
            // Box and text take their alpha from TransitionAlpha, and the non-premultiplied blend
            // from the Begin call applies it directly.
            spriteBatch.Draw(bg, new Rectangle(0, 160, 1027, 280), new Color(255, 255, 255, (int)TransitionAlpha));
            spriteBatch.DrawString(ScreenManager.Font, "Quit game and return\nto main menu?", new Vector2(310, 180), new Color(0, 0, 0, (int)TransitionAlpha));

            spriteBatch.End();
            // Called after End so the menu entries draw over the box.
            base.Draw(gameTime);

        }
    }
}
