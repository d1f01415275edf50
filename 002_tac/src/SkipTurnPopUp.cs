/*
 * Popup asking whether to skip the turn. Skip Turn ends the current turn through the shared
 * TurnManager and removes the popup at once, while Cancel closes it through the base cancel path.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace tac
{
    class SkipTurnPopUp : MenuScreen
    {
        TurnManager turnManager;
        GraphicsDeviceManager graphics;
        ContentManager content;
        Texture2D bg;

        public SkipTurnPopUp(GraphicsDeviceManager graphics, ContentManager content, TurnManager turnManager)
            : base(graphics, content)
        {
            this.graphics = graphics;
            this.content = content;
            this.turnManager = turnManager;

            IsPopup = true;

            MenuItem skipTurn = new MenuItem("Skip Turn");
            MenuItem cancel = new MenuItem("Cancel");

            skipTurn.Selected += SkipTurnMenuEntrySelected;
            cancel.Selected += OnCancel;

            MenuEntries.Add(skipTurn);
            MenuEntries.Add(cancel);

            bg = content.Load<Texture2D>("Graphics/confirmBox");
        }
        void SkipTurnMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            turnManager.EndTurn();
            ScreenManager.RemoveScreen(this);
        }

        public override void Draw(GameTime gameTime)
        {

            // Layers from back to front: the scene behind is dimmed by two thirds of the
            // transition alpha, then the box band is drawn, and the base class draws the entries
            // on top.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spriteBatch.Draw(bg, new Rectangle(0, 260, 1027, 180), new Color(255, 255, 255, (int)TransitionAlpha));
            spriteBatch.End();
            base.Draw(gameTime);

        }
    }
}
