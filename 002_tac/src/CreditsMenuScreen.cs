/*
 * Shows the credits as two columns of text above a single entry that leads back to the main menu.
 * Draw places both columns relative to that entry's position and draws them in its own sprite
 * batch pass. It then lets the base menu draw the entry itself.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace tac
{
    class CreditsMenuScreen : MenuScreen
    {
        MenuItem backMenuEntry;

        public CreditsMenuScreen(GraphicsDeviceManager   graphics, ContentManager content) : base(graphics, content)
        {
            // Create our menu entries.
            backMenuEntry = new MenuItem("Return to Main Menu");
            backMenuEntry.Scale = 0.8f;
            // Selecting the entry runs the same handler as cancelling this screen.
            backMenuEntry.Selected += OnCancel;

            // Center text items
            backMenuEntry.PositionOffset = new Vector2(0f, 220f);

            // Add entries to the menu.
            MenuEntries.Add(backMenuEntry);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Both columns start 255 pixels above the back entry, and the right column sits 270
            // pixels right of the left one. Each \n in the strings starts a new row.
            Vector2 PositionLeft = new Vector2(backMenuEntry.Position.X - 60, backMenuEntry.Position.Y - 255);
            Vector2 PositionRight = new Vector2(backMenuEntry.Position.X + 210, backMenuEntry.Position.Y - 255);
            string leftString = "Alex Moore\nSam Porter\nChris Lane\n\nDana Brooks\nRobin Hale";
            string rightString = "Producer\nDesigner\nProgrammer\nDesigner\nProgrammer\nArtist\nAudio";


            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // Draw Members
            spriteBatch.DrawString(ScreenManager.Font, leftString, PositionLeft, Color.Black, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);

            spriteBatch.DrawString(ScreenManager.Font, rightString, PositionRight, Color.Black, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);


            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
