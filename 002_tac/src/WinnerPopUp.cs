/*
 * End-of-game pop-up that names the winner held by the TurnManager and offers a single "Main Menu"
 * entry. Cancel input is swallowed, so the only way out is that entry. Selecting it stops the
 * music and loads a new background and main menu through the loading screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace tac
{
    class WinnerPopUp : MenuScreen
    {
        GraphicsDeviceManager graphics;
        ContentManager content;
        TurnManager turnManager;
        Texture2D bg;

        public WinnerPopUp(GraphicsDeviceManager graphics, ContentManager content, TurnManager turnManager)
            : base(graphics, content)
        {
            this.graphics = graphics;
            this.content = content;
            this.turnManager = turnManager;

            // Mark the cancel entry as a pop up.
            IsPopup = true;

            // Create our menu entries.
            MenuItem quitMenuEntry = new MenuItem("Main Menu");
            
            // Hook up menu event handlers.
            quitMenuEntry.Selected += QuitSelected;

            // Add entries to the menu.
            MenuEntries.Add(quitMenuEntry);
        }

        void QuitSelected(object sender, PlayerIndexEventArgs e)
        {
            SoundEngine.Instance.ControlMusic("Stop");

            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(graphics, content));
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            return;
        }

        public override void Draw(GameTime gameTime)
        {
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            bg = content.Load<Texture2D>("Graphics/confirmBox");
            SpriteFont spriteFont = content.Load<SpriteFont>("Fonts/largeFont");

            // A box 280 tall from y = 130, taller than the pause box so the large-font line fits.
            spriteBatch.Draw(bg, new Rectangle(0, 130, 1027, 280), new Color(255, 255, 255, (int)TransitionAlpha));

            // IDs start at 0 and are shown from 1: ID 0 reads "Player 1 wins!".
            String winningPlayer = "Player " + (turnManager.WinningPlayer.ID + 1) + " wins!";

            // The text alpha follows the transition, so it fades together with the box.
            spriteBatch.DrawString(spriteFont, winningPlayer, new Vector2(180, 150), new Color(0, 0, 0, (int)TransitionAlpha));

            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
