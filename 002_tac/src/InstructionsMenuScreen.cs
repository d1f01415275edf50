#region File Description
//-----------------------------------------------------------------------------
// InstructionsMenuScreen.cs
//
//  tac.
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using DemoBaseXNA;

using Microsoft.Xna.Framework.Input;

#endregion

namespace tac
{
    /// <summary>
    /// The instructions menu screen pages through the game's instructions.
    /// </summary>
    class InstructionsMenuScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Kept as fields because Draw places the page text and counter relative to backMenuEntry's
        /// position.
        /// </summary>
        MenuItem backMenuEntry;
        MenuItem nextMenuEntry;
        MenuItem previousMenuEntry;

		/// <summary>
		/// Index into message of the page shown; NextMessage and PreviousMessage wrap it so it
		/// stays between 0 and message.Count - 1.
		/// </summary>
		int messageIndex = 0;

        /// <summary>
        /// List of string: messages to display
        /// </summary>
		List<string> message = new List<string>();

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor for the instructions menu.
        /// </summary>
        public InstructionsMenuScreen(GraphicsDeviceManager graphics, ContentManager content)
            : base (graphics, content)
        {

            // Create our menu entries.   
            nextMenuEntry = new MenuItem("Next");
            previousMenuEntry = new MenuItem("Previous");
            backMenuEntry = new MenuItem("Return to Main Menu");

            // Position Relative to Center.       
            nextMenuEntry.PositionOffset = new Vector2(0, 195);
            // Offsets are relative to the menu center: previous sits 190 to the right of back on
            // the same row, and next sits 65 below both.
            previousMenuEntry.PositionOffset = new Vector2(190, 130);
            backMenuEntry.PositionOffset = new Vector2(0, 130);

            // Hook up menu event handlers.
            nextMenuEntry.Selected += NextMessage;
            nextMenuEntry.Scale = .8f;
            previousMenuEntry.Selected += PreviousMessage;
            previousMenuEntry.Scale = .8f;
            // OnCancel comes from the MenuScreen base, so selecting this entry behaves like a
            // cancel input.
            backMenuEntry.Selected += OnCancel;
            backMenuEntry.Scale = .8f;

            // Add entries to the menu.
            MenuEntries.Add(nextMenuEntry);
            MenuEntries.Add(previousMenuEntry);
            MenuEntries.Add(backMenuEntry);

            // Each string is one page, and line breaks are written in as \n so every page keeps
            // its fixed width. The last page reads Constants.ACTIONS_PER_TURN once, when the
            // screen is constructed.
            message.Add("The main objective of Fruit War is to destroy all of your\nopponents' trees. Play is turn-based and each round consists\nof one turn for each player.");
			message.Add("On your turn you may fire up to two projectiles total from\nany of your trees: fruit and seeds. Fruit is your main arsenal\nand will cause damage when it strikes any tree. Be careful\nthough, as your own fruit will also damage your own trees!\nFruit will bruise as it bounces off of surfaces until it\neventually turns into a pulpy mess. Seeds are used to plant\nnew trees. They will stink onto the first solid surface they\ncome into contact with and become saplings. Freshly planted\nsaplings will become active on your next turn.");
			message.Add("At the start of your turn, all of your current trees will\ngenerate 10 energy. As trees store more energy, they will grow\nlarger, gaining more health and more firing power.  However,\nfiring shots from a tree will expend energy (4 energy\nper fruit and 20 energy per seed), which will cause that tree \ngrow more slowly. Think carefully before you fire\nyour shots!");
			message.Add("You can cycle through your trees by pressing the Space Bar.\nTo fire a shot from the selected tree, first choose the type of\nprojectile you would like to fire (F key for Fruit and S key\nfor Seeds) and then click anywhere on the trunk of the tree\nand hold down the left mouse button. You may aim and \ncontrol the power of the shot by moving the mouse. An arrow\nwill appear to show you the general direction that your\nshot will take. Releasing the left mouse button will fire\nthe shot.");
			message.Add("Your shots will be affected by the wind (shown at the\nbottom right of the screen), so aim carefullyand make every\nshot count!\n\nYou may zoom out to take a look at the entire battlefield\nat any time by pressing the right mouse button. Shots cannot\nbe fired while zoomed out.\n\nYour turn will end after firing " + Constants.ACTIONS_PER_TURN + " shots or you may choose\nto end your turn early by pressing the Y button.");

        }

        #endregion

        #region Handle Input

		/// <summary>
		/// Advances one page and wraps from the last page to the first: with five pages, index 4
		/// becomes 0.
		/// </summary>
		void NextMessage(object sender, PlayerIndexEventArgs e)
		{
			if (messageIndex >= message.Count - 1) 
			{
				messageIndex = 0;
			} 
			else 
			{
				messageIndex++;
			}
		}

		/// <summary>
		/// Steps back one page and wraps from the first page to the last: with five pages, index 0
		/// becomes 4.
		/// </summary>
		void PreviousMessage(object sender, PlayerIndexEventArgs e)
		{
			if (messageIndex == 0)
			{
				messageIndex = message.Count - 1;
			} 
			else 
			{
				messageIndex--;
			}
		}

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // The page text starts 70 left of and 295 above the back entry, and the counter sits
            // 280 right of and 125 above it, so both follow the menu layout.
            Vector2 position = new Vector2(backMenuEntry.Position.X - 70, backMenuEntry.Position.Y - 295);
            Vector2 position2 = new Vector2(backMenuEntry.Position.X + 280, backMenuEntry.Position.Y - 125);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
			// The counter is one-based for display: index 0 of five pages reads "Page 1 of 5".
			spriteBatch.DrawString(ScreenManager.FontSmall, "Page " +(messageIndex+1)+ " of " +message.Count, position2, Color.Black);
			spriteBatch.DrawString(ScreenManager.FontSmall, message[messageIndex], position, Color.Black);

            spriteBatch.End();

            // The base menu drawing runs only after this batch has ended.
            base.Draw(gameTime);
        }
        #endregion
    }
}
