/*
 * Base for the game's menus. It keeps an ordered list of entries, moves the selection by keys
 * (wrapping at both ends) or by mouse hover, and fires the chosen entry or closes the screen.
 * HandleInput stores the mouse position, and Update uses it for hover tests, so a click acts on
 * the selection made by the last Update. Draw slides the list with the screen transition, stacks
 * entries by height and offset, and paints a highlight behind the chosen entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace tac
{
    abstract class MenuScreen : GameScreen
    {
        private List<MenuItem> menuEntries = new List<MenuItem>();
        /// <summary>
        /// Holds the selection as it was at the start of the current input or update pass, so a
        /// change can trigger the scroll sound.
        /// </summary>
        int selectedEntryPrevious;
        int selectedEntry;
        /// <summary>
        /// Top-left of the highlight from the last computation; Draw compares it with the new spot.
        /// </summary>
        Vector2 selected = new Vector2(0,0);
        ContentManager content;
        GraphicsDeviceManager graphics;
        Texture2D selectedBG;
        Texture2D selectedLevelBG;
        Texture2D selectedBGSmall;
        Vector2 mousePosition;

        public int SelectedEntry { get { return selectedEntry; } }

        protected IList<MenuItem> MenuEntries { get { return menuEntries; } }

        public MenuScreen(GraphicsDeviceManager graphics, ContentManager content)
        {
            this.content = content;
            this.graphics = graphics;
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void HandleInput(InputState input)
        {
            selectedEntryPrevious = selectedEntry;

            if (input.IsMenuUp(ControllingPlayer))
            {
                // Up from the first entry wraps to the last, and down from the last wraps to the
                // first.
                selectedEntry--;
                if (selectedEntry < 0)
                    selectedEntry = menuEntries.Count - 1;
            }

            if (input.IsMenuDown(ControllingPlayer))
            {
                selectedEntry++;
                if (selectedEntry >= menuEntries.Count)
                    selectedEntry = 0;
            }

            mousePosition = input.MousePosition();

            // A click reaches OnSelectEntry with whatever player index the keyboard select check
            // wrote, since that out argument is always assigned.
            PlayerIndex playerIndex;
            // keyboard select or mouse select
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Keyboard select wins. Otherwise a click counts only inside a box running from 50
                // left to 370 right of the first entry, and from 25 above the first entry to 25
                // below the last. Because the list is indexed here, it must hold at least one
                // entry.
                OnSelectEntry(selectedEntry, playerIndex);
            }
            else if (mousePosition.X >= menuEntries[0].Position.X - 50 && mousePosition.X <= menuEntries[0].Position.X + 370
                     && mousePosition.Y >= menuEntries[0].Position.Y - 25 && mousePosition.Y <= menuEntries[menuEntries.Count - 1].Position.Y + 25
                     && input.IsMenuSelectMouse())
            {
                OnSelectEntry(selectedEntry, playerIndex);
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Cancel is checked only when neither kind of select happened in this pass.
                OnCancel(playerIndex);
            }

            if(selectedEntry != selectedEntryPrevious)
                SoundEngine.Instance.PlayClip("scroll");
        }

        protected virtual void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            SoundEngine.Instance.PlayClip("select");
            // The entry fired is the one at selectedEntry; the entryIndex argument is not read
            // here.
            menuEntries[selectedEntry].OnSelectEntry(playerIndex);
        }

        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            SoundEngine.Instance.PlayClip("select");
            ExitScreen();
        }

        protected void OnCancel(object sender, PlayerIndexEventArgs e)
        {
            OnCancel(e.PlayerIndex);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            selectedEntryPrevious = selectedEntry;

            // Update each nested MenuEntry object.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                // The first test is a wide band, 80 left to 400 right and 15 above and below the
                // entry. On the level select screen only the last entry may take the selection
                // this way.
                bool hovered = false;
                if (mousePosition.X >= menuEntries[i].Position.X - 80.0f && mousePosition.X <= menuEntries[i].Position.X + 400.0f
                    && mousePosition.Y >= menuEntries[i].Position.Y - 15.0f && mousePosition.Y <= menuEntries[i].Position.Y + 15.0f)
                {
                    if (this.ToString() != "tac.LevelSelectScreen" || i == menuEntries.Count - 1)
                    {
                        selectedEntry = i;
                        hovered = true;
                    }
                }
                // The second test is a 90 by 90 square down and right of the entry, used when the
                // band missed; outside level select it applies only while the last entry isn't
                // selected. Later entries win where areas overlap.
                if (!hovered && mousePosition.X >= menuEntries[i].Position.X && mousePosition.X <= menuEntries[i].Position.X + 90
                    && mousePosition.Y >= menuEntries[i].Position.Y && mousePosition.Y <= menuEntries[i].Position.Y + 90)
                {
                    if (this.ToString() == "tac.LevelSelectScreen" || selectedEntry != menuEntries.Count - 1)
                    {
                        selectedEntry = i;
                    }
                }

                bool isSelected = IsActive && (i == selectedEntry);

                menuEntries[i].Update(this, isSelected, gameTime);
            }

            if(selectedEntry != selectedEntryPrevious)
                SoundEngine.Instance.PlayClip("scroll");
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Vector2 position = new Vector2(360, 320);
            Vector2 previousOffset = new Vector2(0.0f, 0.0f);

            // Squaring eases the slide. For example, at a transition position of 0.5 the list sits
            // 64 pixels left while coming on, or 128 pixels right while going off.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            if (ScreenState == ScreenState.TransitionOn)
            {
                position.X -= transitionOffset * 256;
            }
            else
            {
                position.X += transitionOffset * 512;
            }

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // Draw each menu entry in turn.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuItem menuEntry = menuEntries[i];

                if (menuEntry.SelectedPosition.X != 0.0f)
                {
                    // Highlight textures load on the first draw that needs one and are kept
                    // afterwards.
                    if (selectedBG == null || selectedLevelBG == null || selectedBGSmall == null)
                    {
                        selectedBG = content.Load<Texture2D>("Graphics/menuSelectedBackground");
                        selectedBGSmall = content.Load<Texture2D>("Graphics/menuSelectedBackgroundSmall");
                        selectedLevelBG = content.Load <Texture2D>("LevelXMLFiles/levelSelected");
                    }
                    Vector2 previous =  selected;

                    // On most screens, and for the last entry of level select or instructions, the
                    // large highlight is drawn only when its spot matches the previous one.
                    if ((this.ToString() != "tac.LevelSelectScreen" && this.ToString() != "tac.InstructionsMenuScreen") || (selectedEntry == menuEntries.Count - 1))
                    {
                        selected = new Vector2(menuEntry.SelectedPosition.X - 80, menuEntry.SelectedPosition.Y - 45);
                        if (previous == selected)
                            spriteBatch.Draw(selectedBG, selected, Color.White);
                    }
                    else
                    {
                        // Here selected still equals previous from just above, so these tests hold
                        // and the highlight is drawn at once on the matching screen type.
                        if ((previous == selected) && this.ToString() == "tac.LevelSelectScreen")
                        {
                            selected = new Vector2(menuEntry.SelectedPosition.X - 3, menuEntry.SelectedPosition.Y - 3);
                            spriteBatch.Draw(selectedLevelBG, selected, Color.White);
                        }
                        if ((previous == selected) && this.ToString() == "tac.InstructionsMenuScreen")
                        {
                            selected = new Vector2(menuEntry.SelectedPosition.X - 80, menuEntry.SelectedPosition.Y - 45);
                            spriteBatch.Draw(selectedBGSmall, selected, Color.White);
                        }
                    }
                }

                // An entry's offset applies only to its own draw and is then removed. For example,
                // with a base Y of 320 and an offset of 150, the entry draws at 470, and the next
                // entry starts at 320 plus this entry's height.
                previousOffset = menuEntries[i].PositionOffset;

                position.X += previousOffset.X;
                position.Y += previousOffset.Y;

                bool isSelected = IsActive && (i == selectedEntry);

                menuEntry.Draw(this, position, isSelected, gameTime);

                position.Y += menuEntry.GetHeight(this);
                position.X -= previousOffset.X;
                position.Y -= previousOffset.Y;
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
