/*
 * Builds a level picker from the .xml files at the top of Content/LevelXMLFiles. Entry 0 picks a
 * random level, entries 1 to n are the files in the order GetFiles returns them, and a last entry
 * returns to the main menu. Each level shows a thumbnail loaded under its file name without the
 * extension. Choosing a level stops the music, resets player IDs and loads a Game1 for the chosen
 * file name through the loading screen.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using DemoBaseXNA;
using System.IO;

using Microsoft.Xna.Framework.Media;

namespace tac
{
    class LevelSelectScreen : MenuScreen
    {
        GraphicsDeviceManager graphics;
        ContentManager content;

        List<MenuItem> levelSelectEntry = new List<MenuItem>();
        List<string> levelNames = new List<string>();
        List<Texture2D> thumbnail = new List<Texture2D>();

        /// <summary>
        /// Full file name, with extension, of the chosen level; it is set just before
        /// PlayLevelSelected hands it to Game1.
        /// </summary>
        string levelString;
        int numberOfLevels;
        FileInfo[] fileInfo;

        public LevelSelectScreen(GraphicsDeviceManager graphics, ContentManager content, float offset)
            : base(graphics, content)
        {
            this.graphics = graphics;
            this.content = content;

            DirectoryInfo d = new DirectoryInfo(Path.Combine("Content", "LevelXMLFiles"));
            // numberOfLevels drives both the entry loop here and the thumbnail loop in Draw.
            fileInfo = d.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
            numberOfLevels = fileInfo.Length;

            float firstColumnX = -50;
            float columnSpacing = 100;
            float rowSpacing = 110;

	//Load Random             
            levelSelectEntry.Add(new MenuItem(string.Empty));
            levelNames.Add("Random");
            thumbnail.Add(content.Load<Texture2D>("LevelXMLFiles/Random"));

	//Add Event Handler
            levelSelectEntry[0].Selected += RandomLevelSelected;

	//Position Relative to Center                            
            levelSelectEntry[0].PositionOffset = new Vector2(firstColumnX, 0);
            
	//Scale        
            levelSelectEntry[0].Scale = .5f;

            MenuEntries.Add(levelSelectEntry[0]);   

	//Load Levels
            for (int i = 1; i <= numberOfLevels; i++)
            {
                string lvlString = fileInfo[i - 1].Name;
                // The name is cut at the first dot, so "forest.xml" gives "forest", which is both
                // the label shown and the thumbnail asset name.
                string[] lvlTempString = lvlString.Split('.');

                levelNames.Add(lvlTempString[0]);
                thumbnail.Add(content.Load<Texture2D>("LevelXMLFiles/" + levelNames[i]));
                levelSelectEntry.Add(new MenuItem(String.Empty));
                levelSelectEntry[i].Selected += LevelSelected;
                levelSelectEntry[i].Scale = .5f;
                // Four columns 100 apart starting at x = -50, a new row every 110, and each entry
                // raised by offset times its index. For i = 5: column 5 % 4 = 1 gives x = 50, and
                // row 5 / 4 = 1 gives y = 110 - 5 * offset.
                levelSelectEntry[i].PositionOffset = new Vector2(firstColumnX + Math.Abs(columnSpacing * (i % 4)), rowSpacing * (i / 4) - offset * i);

                MenuEntries.Add(levelSelectEntry[i]);
            }

	//add return to menu
	MenuItem backMenuEntry = new MenuItem("Return to Main Menu");
              
	//choose behavior for return
	backMenuEntry.Selected += OnCancel;

	//Set Offset                           
            backMenuEntry.PositionOffset = new Vector2(0, -90);

	//Set Scale
            backMenuEntry.Scale = .8f;

	//Position Last
            MenuEntries.Add(backMenuEntry);
        }

        void LevelSelected(object sender, PlayerIndexEventArgs e)
        {
           // Entry i maps to fileInfo[i - 1] because entry 0 is the random choice.
           levelString = fileInfo[SelectedEntry-1].Name;
            SoundEngine.Instance.ControlMusic("Stop");
            PlayLevelSelected(e);
        }

        void RandomLevelSelected(object sender, PlayerIndexEventArgs e)
        {
            Random rndNum = new Random();
            // Next's upper bound is exclusive, so rand runs from 0 to numberOfLevels - 1, matching
            // fileInfo's indexes.
            int rand = rndNum.Next(0, numberOfLevels);

           levelString = fileInfo[rand].Name;
            SoundEngine.Instance.ControlMusic("Stop");
            PlayLevelSelected(e);
        }

        void PlayLevelSelected(PlayerIndexEventArgs e)
        {
            Player.ResetPlayerID();
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new Game1(graphics, levelString));
        }
        
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // Runs from 0 to numberOfLevels inclusive: the random thumbnail plus one per level,
            // each at its entry's position. The back entry, last in MenuEntries, gets none.
            for (int i = 0; i <= numberOfLevels; i++)
            {
                spriteBatch.Draw(thumbnail[i], MenuEntries[i].Position, Color.White);
            }

            String display = " ";
            // The back entry has no name in levelNames, so it shows a blank label.
            if (SelectedEntry < MenuEntries.Count - 1)
            {
                display = levelNames[SelectedEntry];
            }

            spriteBatch.DrawString(ScreenManager.Font, display, new Vector2(MenuEntries[0].Position.X, MenuEntries[0].Position.Y - 50), Color.Black);

            spriteBatch.End();

            base.Draw(gameTime);
        }

    }
}
