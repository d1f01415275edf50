/*
 * Confirmation menu for leaving the game: Yes exits the whole game, and No takes the base cancel
 * path, which plays a sound and closes this screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace tac
{
    class QuitGameScreen : MenuScreen
    {
        MenuItem yesMenuEntry;
        MenuItem noMenuEntry;

        public QuitGameScreen(GraphicsDeviceManager graphics, ContentManager content)
            : base(graphics, content)
        {

            yesMenuEntry = new MenuItem("Yes");
            noMenuEntry = new MenuItem("No");

            yesMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(QuitGame);
            // Both entries take the same 150 downward offset, which leaves room for the question
            // drawn above them.
            yesMenuEntry.PositionOffset = new Vector2(0.0f, 150f);
            noMenuEntry.Selected += OnCancel;
            noMenuEntry.PositionOffset = new Vector2(0.0f, 150f);

            MenuEntries.Add(yesMenuEntry);
            MenuEntries.Add(noMenuEntry);
        }

        void QuitGame(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.Game.Exit();
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // The question sits 175 above the Yes entry's current position, so it moves with the
            // menu layout.
            Vector2 position = new Vector2(yesMenuEntry.Position.X, yesMenuEntry.Position.Y - 175f);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spriteBatch.DrawString(ScreenManager.Font, "Are you sure \nyou want to \nexit the game?", position, Color.Black);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
