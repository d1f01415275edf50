using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace tac
{
    class MainMenuScreen : MenuScreen
    {
        #region Entries

        MenuItem playGameMenuEntry;
        MenuItem instructionsMenuEntry;
        MenuItem toggleSoundMenuEntry;
        MenuItem creditsMenuEntry;
        MenuItem exitMenuEntry;

        GraphicsDeviceManager graphics;
        ContentManager content;

        
        #endregion

        #region Initialization


        /// <summary>
        /// The main menu screen.
        /// </summary>
        public MainMenuScreen(GraphicsDeviceManager   graphics, ContentManager content) : base(graphics, content)
        {
            // Graphics and content are passed on to every screen opened from this menu.
            this.graphics = graphics;
            this.content = content;



            // Create our menu entries.
            playGameMenuEntry = new MenuItem("New Game");
            instructionsMenuEntry = new MenuItem("Instructions");
            // Starts blank because SetText fills it from the current mute state.
            toggleSoundMenuEntry = new MenuItem(string.Empty);
            creditsMenuEntry = new MenuItem("Credits");
            exitMenuEntry = new MenuItem("Exit");

            // Called before the entries are added so the sound entry shows the right text from the
            // first frame.
            SetText();

            // Hook up menu event handlers.
            playGameMenuEntry.Selected += PlayGameMenuEntrySelected;
            instructionsMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(InstructionsMenuEntrySelected);
            toggleSoundMenuEntry.Selected += ToggleSound;
            creditsMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(CreditsMenuEntrySelected);
            exitMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(playGameMenuEntry);
            MenuEntries.Add(instructionsMenuEntry);
            MenuEntries.Add(toggleSoundMenuEntry);
            MenuEntries.Add(creditsMenuEntry);
            MenuEntries.Add(exitMenuEntry);

            // Play Main Menu Theme
            SoundEngine.Instance.Music("menuMusic");

        }


        #endregion

        #region Handle Input

        /// <summary>
        /// Event handler for when the Play Game menu entry is selected.
        /// </summary>
        void PlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The level select screen receives one and a half font line heights, the height of a
            // menu entry, as its offset argument.
            float entryHeight = ScreenManager.Font.LineSpacing * 1.5f;

            ScreenManager.AddScreen(new LevelSelectScreen(graphics, content, entryHeight), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Instruction menu entry is selected.
        /// </summary>
        void InstructionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            ScreenManager.AddScreen(new InstructionsMenuScreen(graphics, content), e.PlayerIndex);

        }

        /// <summary>
        /// Play/Pause Background Music
        /// </summary>
        void ToggleSound(object sender, PlayerIndexEventArgs e)
        {
            SoundEngine.Instance.ToggleSound();
            // The label is updated after toggling, so it always names the action the next press
            // will take.
            SetText();

        }

        void SetText()
        {
            if (SoundEngine.Instance.Mute)
                toggleSoundMenuEntry.Text = "Turn Music On";
            else
                toggleSoundMenuEntry.Text = "Turn Music Off";
        }

        /// <summary>
        /// Event handler for when the Credit menu entry is selected.
        /// </summary>
        void CreditsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new CreditsMenuScreen(graphics, content), e.PlayerIndex);
        }


        /// <summary>
        /// When the user cancels the main menu, ask if they want to exit the game.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Exit and cancel both open a confirmation screen instead of quitting right away.
            ScreenManager.AddScreen(new QuitGameScreen(graphics, content), playerIndex);
        }


        #endregion

        #region Draw / Input / Update
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
        }

        #endregion
    }
}
