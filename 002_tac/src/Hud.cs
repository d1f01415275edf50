/*
 * Draws the in-game HUD and turns clicks on its buttons into named game events. The constructor
 * stores the shared graphics, content, physics and turn objects, then builds eight physics-backed
 * buttons and loads the textures and fonts. On a fresh left click, ProcessMouseInput hit-tests the
 * click point through the physics simulator and sends the matching button's name to Game1. Each
 * frame, Draw refreshes the button looks from the turn manager, camera and sound engine, then
 * draws every element at the camera position plus an offset divided by zoom, so the HUD keeps its
 * place and size on screen. Draw also keeps the turn-change banner state across frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Collisions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace tac
{
    /// <summary>
    /// Class representing HUD.
    /// </summary>
    class Hud
    {
        //Microsoft XNA elements
        private GraphicsDeviceManager graphics;
        private ContentManager content;

        /// <summary>
        /// Tints for the Actions Left text and the fading turn banner, picked from the current
        /// player's ID in Draw.
        /// </summary>
        private Color p1Color = new Color(255, 140, 0);
        private Color p2Color = new Color(46, 83, 32);

        //Farseer element
        private PhysicsSimulator physics;

        //Game elements
        private TurnManager turnManager;
        private Game1 game;

        /// <summary>
        /// Each button is created in Load, hit-tested by its ButtonBody in ProcessMouseInput,
        /// resized in UpdateButtonSizes and drawn in Draw.
        /// </summary>
        GameButton soundButton, seedButton, fruitButton, skipTurnButton, quitButton, panTreesButton, pauseButton, zoomButton;

        //TextureElements
        Texture2D cornerBracket, cornerBracket2, windArrow, backgroundBox, bg, buttonHighlight;

        /// <summary>
        /// Recomputed in every Draw from the sign of the wind's X component.
        /// </summary>
        SpriteEffects windEffect;

        SpriteFont scoreFont, instructionFont, largeFont;

        private Color currentColor;

        /// <summary>
        /// Opacity of the turn banner, lowered by one per Draw call. As a byte it starts at 0 and
        /// can never be negative.
        /// </summary>
        private byte alpha;

        /// <summary>
        /// True while the turn banner is fading; cleared once alpha reaches 0.
        /// </summary>
        private bool drawMessage = false;

        /// <summary>
        /// Player names from this frame and the previous one. A change between them starts the turn
        /// banner.
        /// </summary>
        private string currentPlayer, previousPlayer;

        /// <summary>
        /// Set to the seed or fruit button's position and, like the other HUD offsets, divided by
        /// zoom when drawn.
        /// </summary>
        private Vector2 highlightPosition;

        /// <summary>
        /// Initializes basic HUD elements
        /// </summary>
        /// <param name="graphics">Graphics device</param>
        /// <param name="content">Content manager</param>
        /// <param name="physics">Farseer physics simulator</param>
        /// <param name="turnManager">Turn manager</param>
        /// <param name="game">Current game</param>
        public Hud(GraphicsDeviceManager graphics, ContentManager content, PhysicsSimulator physics, TurnManager turnManager, Game1 game)
        {
            this.content = content;
            this.graphics = graphics;
            this.physics = physics;
            this.turnManager = turnManager;
            this.game = game;
            // Load runs last because the GameButton constructors need the physics, graphics and
            // content fields already set.
            Load();
        }

        private void Load()
        {
            // Top-row buttons sit at Y -70 and second-row buttons at Y -27, all at 0.4 scale. The
            // texture names given here match the ones later swapped in by UpdateTexture.
            soundButton = new GameButton(physics, graphics, content, new Vector2(260, -70), new Vector2(.4f, .4f), "soundOn");

            seedButton = new GameButton(physics, graphics, content, new Vector2(-10, -70), new Vector2(.4f, .4f), "throwSeed");
            fruitButton = new GameButton(physics, graphics, content, new Vector2(-170, -70), new Vector2(.4f, .4f), "throwFruit");
            zoomButton = new GameButton(physics, graphics, content, new Vector2(360, -70), new Vector2(.4f, .4f), "zoomOut");
            panTreesButton = new GameButton(physics, graphics, content, new Vector2(360, -27), new Vector2(.4f, .4f), "panTrees");

            pauseButton = new GameButton(physics, graphics, content, new Vector2(490, -70), new Vector2(.4f, .4f), "pause");
            skipTurnButton = new GameButton(physics, graphics, content, new Vector2(490, -27), new Vector2(.4f, .4f), "skipTurn");
            quitButton = new GameButton(physics, graphics, content, new Vector2(620, -70), new Vector2(.4f, .4f), "quit");

            windArrow = content.Load<Texture2D>("Graphics/windArrow");

            cornerBracket = content.Load<Texture2D>("Graphics/cornerBracket");
            cornerBracket2 = content.Load<Texture2D>("Graphics/cornerBracket2");

            backgroundBox = content.Load<Texture2D>("Graphics/confirmBox");

            scoreFont = content.Load<SpriteFont>("Fonts/menuFont");
            instructionFont = content.Load<SpriteFont>("Fonts/instructionFont");
            largeFont = content.Load<SpriteFont>("Fonts/largeFont");
            buttonHighlight = content.Load<Texture2D>("Graphics/throwHighlight");

            bg = content.Load<Texture2D>("Graphics/bottomUIBar");
        }

        /// <summary>
        ///  Processes mouse input for the game menu
        /// </summary>
        /// <param name="current">Current mouse device state</param>
        /// <param name="previous">Previous mouse device state</param>
        /// <param name="pointWorld">Vector representation for the point of the mouse device</param>
        public void ProcessMouseInput(MouseState current, MouseState previous, Vector2 pointWorld)
        {
            // Acts only on the frame where the button goes from released to pressed, so holding
            // the button down sends one event.
            if (previous.LeftButton == ButtonState.Released && current.LeftButton == ButtonState.Pressed)
            {
                // CollideAll returns every geometry under the point. The loop checks each one with
                // independent ifs, so overlapping buttons would each fire.
                List<Geom> geoms = physics.CollideAll(pointWorld);

                foreach (var geom in geoms)
                {
                    // Skips null entries in the returned list.
                    if (geom != null)
                    {
                        if (geom.Body == soundButton.ButtonBody)
                        {
                            // Each match passes a fixed string to Game1.HandleButtonEvents and
                            // then plays the "scroll" clip. Button alpha is not checked here, so
                            // dimmed buttons still send events.
                            game.HandleButtonEvents("Mute");

                            SoundEngine.Instance.PlayClip("scroll");
                        }

                        if (geom.Body == seedButton.ButtonBody)
                        {
                            game.HandleButtonEvents("Seed");

                            SoundEngine.Instance.PlayClip("scroll");
                        }
                        if (geom.Body == fruitButton.ButtonBody)
                        {
                            game.HandleButtonEvents("Fruit");

                            SoundEngine.Instance.PlayClip("scroll");
                        }
                        if (geom.Body == zoomButton.ButtonBody)
                        {
                            game.HandleButtonEvents("Zoom");

                            SoundEngine.Instance.PlayClip("scroll");
                        }
                        if (geom.Body == panTreesButton.ButtonBody)
                        {
                            game.HandleButtonEvents("Pan");

                            SoundEngine.Instance.PlayClip("scroll");
                        }
                        if (geom.Body == pauseButton.ButtonBody)
                        {
                            game.HandleButtonEvents("Pause");

                            SoundEngine.Instance.PlayClip("scroll");
                        }
                        if (geom.Body == skipTurnButton.ButtonBody)
                        {
                            game.HandleButtonEvents("Skip");

                            SoundEngine.Instance.PlayClip("scroll");
                        }
                        if (geom.Body == quitButton.ButtonBody)
                        {
                            game.HandleButtonEvents("Quit");

                            SoundEngine.Instance.PlayClip("scroll");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Processes keyboard input for the game menu
        /// </summary>
        /// <param name="current">Current keyboard device state</param>
        /// <param name="previous">Previous keyboard device state</param>
        public void ProcessKeyboardInput(KeyboardState current, KeyboardState previous)
        {
        }
        /// <summary>
        /// Updates current alpha, visibility, and texture of HUD elements.
        /// </summary>
        /// <param name="current">Current game</param>
        public void UpdateButtonGraphics(Game1 game, Camera2D camera)
        {
            // The highlight follows whichever projectile type the game currently has selected.
            if(game.IsASeed)
            {
                highlightPosition = seedButton.Position;
            }
            else
            {
                highlightPosition = fruitButton.Position;
            }
            if (turnManager.GetFocusTree().CanFireSeed())
            {
                // Full opacity when the focused tree can fire this projectile, 100 when it cannot.
                seedButton.Alpha = 255;  
            }
            else
            {
                seedButton.Alpha = 100;
            }
            if(turnManager.GetFocusTree().CanFireFruit())
            {
                fruitButton.Alpha = 255;
            }
            else
            {
                fruitButton.Alpha = 100;
            }
            // While the camera is zoomed out, the zoom button shows the "zoomIn" texture, and
            // "zoomOut" otherwise.
            if(camera.ZoomOut)
            {
                zoomButton.UpdateTexture("zoomIn");
            }
            else
            {
                zoomButton.UpdateTexture("zoomOut");
            }
            // The sound button's texture mirrors the engine's Mute flag.
            if (SoundEngine.Instance.Mute)
            {
                soundButton.UpdateTexture("soundOff");
            }
            else
            {
                soundButton.UpdateTexture("soundOn");
            }
           
        }

        /// <summary>
        /// Forwards the camera and zoom flag to all eight buttons.
        /// </summary>
        public void UpdateButtonSizes(Camera2D camera, bool zoom)
        {
            soundButton.UpdateButtonSize(camera, zoom);
            seedButton.UpdateButtonSize(camera,  zoom);
            fruitButton.UpdateButtonSize(camera, zoom);
            skipTurnButton.UpdateButtonSize(camera, zoom);
            quitButton.UpdateButtonSize(camera, zoom);
            panTreesButton.UpdateButtonSize(camera, zoom);
            pauseButton.UpdateButtonSize(camera, zoom);
            zoomButton.UpdateButtonSize(camera, zoom);
        }
       
        /// <summary>
        /// Draws the HUD for the current turn and updates the turn banner's fade state. It must be
        /// called every frame for the fade to advance.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera2D camera)
        {
            // The player is read once and used for the name, ID and colors below.
            Player player = turnManager.GetPlayerTurn();
            currentPlayer = player.Name;
            
            // Every HUD element is placed at position + offset / zoom and scaled by k / zoom. For
            // example, with the camera at (400, 300) and zoom 2, "Fire:" lands at (275, 266) with
            // scale 0.35, so it appears at the same screen spot and size as at zoom 1.
            Vector2 position = camera.Position;
            float zoom = camera.Zoom;

            // When the game is over the whole HUD is skipped, but the banner bookkeeping below
            // still runs.
            if (!turnManager.GameOver)
            {
                // Button alpha, textures and highlight position are refreshed before the buttons
                // are drawn.
                UpdateButtonGraphics(game, camera);

                if(turnManager.GetFocusTree().CanFireFruit())
                {

                    // The highlight is drawn only when the focused tree can fire fruit. It uses
                    // highlightPosition, which is set just above, and shares the buttons' 0.4
                    // scale divided by zoom.
                    spriteBatch.Draw(buttonHighlight, new Vector2(position.X + highlightPosition.X/zoom, position.Y + highlightPosition.Y/zoom), null, Color.White, 0.0f, new Vector2(0.0f, 0.0f), .4f/zoom, SpriteEffects.None, 0.0f);
                }
                //draws buttons
                soundButton.Draw(spriteBatch, position, zoom);
                seedButton.Draw(spriteBatch, position, zoom);
                fruitButton.Draw(spriteBatch, position, zoom);
                zoomButton.Draw(spriteBatch, position, zoom);
                panTreesButton.Draw(spriteBatch, position, zoom);

                pauseButton.Draw(spriteBatch, position, zoom);
                skipTurnButton.Draw(spriteBatch, position, zoom);
                quitButton.Draw(spriteBatch, position, zoom);

                // Static labels placed around the fruit and seed buttons.
                spriteBatch.DrawString(scoreFont, "Fire:", new Vector2(position.X - 250 / zoom, position.Y - 68 / zoom), Color.White, 0.0f, new Vector2(0.0f, 0.0f), .7f / zoom, SpriteEffects.None, 0.0f);

                spriteBatch.DrawString(scoreFont, "or", new Vector2(position.X - 42 / zoom, position.Y - 68 / zoom), Color.White, 0.0f, new Vector2(0.0f, 0.0f), .7f / zoom, SpriteEffects.None, 0.0f);

                // The energy costs come from Constants, so the labels follow any change to them.
                spriteBatch.DrawString(scoreFont, Constants.ENERGY_COST_OF_FRUIT + " Energy", new Vector2(position.X - 160 / zoom, position.Y - 32 / zoom), Color.White, 0.0f, new Vector2(0.0f, 0.0f), .6f / zoom, SpriteEffects.None, 0.0f);

                spriteBatch.DrawString(scoreFont, Constants.ENERGY_COST_OF_SEED + " Energy", new Vector2(position.X - 4 / zoom, position.Y - 32 / zoom), Color.White, 0.0f, new Vector2(0.0f, 0.0f), .6f / zoom, SpriteEffects.None, 0.0f);

                #region bounding rectangle

                // Any exception while finding the focus tree or its rectangle is swallowed. The
                // brackets are then skipped for this frame while the rest of the HUD still draws.
                try
                {
                    Vector2 trunk_mid = turnManager.GetPlayerTurn().Trees[turnManager.FocusTree].TrunkBody.Position;

                    // The brackets use the rectangle's own coordinates at scale 1, without the
                    // camera offset or zoom division used elsewhere.
                    Rectangle bounding_box = turnManager.GetFocusTree().BoundingRectangle();

                    /* draw boxes around box */

                    spriteBatch.Draw(cornerBracket, new Vector2(bounding_box.X, bounding_box.Y), null, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);

                    // One bracket texture is flipped horizontally, vertically or both so it fits
                    // each corner. It is inset by its own width and height so it stays inside the
                    // rectangle.
                    spriteBatch.Draw(cornerBracket, new Vector2(bounding_box.X + bounding_box.Width - cornerBracket.Width, bounding_box.Y), null, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.FlipHorizontally, 0.0f);

                    spriteBatch.Draw(cornerBracket, new Vector2(bounding_box.X, bounding_box.Y + bounding_box.Height - cornerBracket.Height), null, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.FlipVertically, 0.0f);

                    spriteBatch.Draw(cornerBracket, new Vector2(bounding_box.X + bounding_box.Width - cornerBracket.Width, bounding_box.Y + bounding_box.Height - cornerBracket.Height), null, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally, 0.0f);

                } // end try
                catch (Exception)
                {

                }

                #endregion

                // draws the bottom bar of the screen
                spriteBatch.Draw(bg, new Vector2((position.X - 265 / zoom), (position.Y + 600 / zoom)), null, new Color(255, 255, 255, 50), 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 1.0f);

                // Shown at alpha 100 while zoomed out, explaining why firing is blocked.
                if(camera.ZoomOut == true)
                {
                    spriteBatch.DrawString(largeFont, "You must zoom in\n       to fire", new Vector2((position.X - 120 / zoom), (position.Y+300 / zoom)), new Color(0, 0, 0, 100), 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);
                }

                // determines wind direction and effect
                if (turnManager.Wind.X > 0)
                {
                    // Positive wind flips the arrow. Zero or negative wind leaves it unflipped.
                    windEffect = SpriteEffects.FlipHorizontally;
                }
                else
                {
                    windEffect = SpriteEffects.None;
                }
                // draws text and indicator
                spriteBatch.Draw(windArrow, new Vector2((position.X + 513 / zoom), (position.Y + 615 / zoom)), null, Color.White, 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, windEffect, 0.0f);
                
                // Each text in the bar is drawn twice: a dark copy shifted about 2 units right and
                // 1 down, then the colored text on top, which gives a drop shadow. The ID is shown
                // 1-based.
                spriteBatch.DrawString(scoreFont, "Player " + Convert.ToString(player.ID+1), new Vector2((position.X - 248 / zoom), (position.Y + 606 / zoom)), new Color(31, 17, 8), 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(scoreFont, "Player " + Convert.ToString(player.ID+1), new Vector2((position.X - 250 / zoom), (position.Y + 605 / zoom)), new Color(176, 121, 73), 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);

                // Counts the current player's trees with LINQ's Count().
                spriteBatch.DrawString(scoreFont, "Trees: " + Convert.ToString(turnManager.GetPlayerTurn().Trees.Count()), new Vector2((position.X - 248 / zoom), (position.Y + 641 / zoom)), new Color(31, 17, 8), 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(scoreFont, "Trees: " + Convert.ToString(turnManager.GetPlayerTurn().Trees.Count()), new Vector2((position.X - 250 / zoom), (position.Y + 640 / zoom)), new Color(176, 121, 73), 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);
                try
                {

                    // Exceptions from the focus tree are swallowed here too, so only this block of
                    // tree stats is lost.
                    Tree focusedTree = turnManager.GetFocusTree();
                    //Current tree health
                    spriteBatch.DrawString(scoreFont, "Current Tree", new Vector2((position.X - 0/ zoom), (position.Y + 605 / zoom)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), .7f / zoom, SpriteEffects.None, 0.0f);
                    // TreeHealth is printed followed by a percent sign.
                    spriteBatch.DrawString(scoreFont, "Health: " + Convert.ToString(focusedTree.TreeHealth) + "%", new Vector2((position.X - 0 / zoom), (position.Y + 628 / zoom)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), .7f / zoom, SpriteEffects.None, 0.0f);
                    spriteBatch.DrawString(scoreFont, focusedTree.TierString, new Vector2((position.X - 0 / zoom), (position.Y + 650 / zoom)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), .7f / zoom, SpriteEffects.None, 0.0f);
                    spriteBatch.DrawString(scoreFont, "Energy: " + Convert.ToString(focusedTree.Energy), new Vector2((position.X + 180 / zoom), (position.Y + 628 / zoom)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), .7f / zoom, SpriteEffects.None, 0.0f);
                }
                catch (Exception)
                { }

                // Only the wind's magnitude is printed. Its direction is shown by the arrow's
                // flip.
                spriteBatch.DrawString(scoreFont, "Wind: " + Convert.ToString(Math.Abs(turnManager.Wind.X)), new Vector2((position.X + 578/ zoom), (position.Y + 606 / zoom)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(scoreFont, "Wind: " + Convert.ToString(Math.Abs(turnManager.Wind.X)), new Vector2((position.X + 576 / zoom), (position.Y + 605 / zoom)), new Color(134, 175, 224), 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);

                // ID 0 (Player 1) uses p1Color and any other ID uses p2Color.
                if (player.ID == 0)
                {
                    currentColor = p1Color;
                }
                else
                {
                    currentColor = p2Color;
                }

                // Remaining actions are the per-turn limit minus the actions used. For example, a
                // limit of 3 with 1 action used shows 2.
                spriteBatch.DrawString(scoreFont, "Actions Left: " + Convert.ToString(Constants.ACTIONS_PER_TURN - turnManager.NumberOfActions), new Vector2((position.X + 452/ zoom), (position.Y + 641 / zoom)), Color.Black, 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(scoreFont, "Actions Left: " + Convert.ToString(Constants.ACTIONS_PER_TURN - turnManager.NumberOfActions), new Vector2((position.X + 450 / zoom), (position.Y + 640 / zoom)), currentColor, 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);


            }

            // The color is chosen again outside the game-over block, so titleColor always comes
            // from the current player.
            if (player.ID == 0)
            {
                currentColor = p1Color;
            }
            else
            {
                currentColor = p2Color;
            }

            // titleColor is built before the turn-change check. The banner's first frame therefore
            // uses the alpha left over from before the reset.
            Color titleColor = new Color(currentColor, alpha);

            // A turn change is detected by comparing player names, so two players with the same
            // name would not trigger the banner.
            if (currentPlayer != previousPlayer)
            {
                alpha = 255;
                drawMessage = true;
            }

            if (drawMessage == true && !turnManager.GameOver)
            {

                spriteBatch.DrawString(largeFont, player.Name + "'s turn", new Vector2((position.X - 100 / zoom), (position.Y + 100 / zoom)), titleColor, 0.0f, new Vector2(0.0f, 0.0f), 1.0f / zoom, SpriteEffects.None, 0.0f);
                // One step per Draw call, so a full fade from 255 takes 255 calls.
                alpha--;

            }
            // Since alpha is a byte, this is true only at exactly 0. The check runs after the
            // decrement, which stops the fade before alpha would wrap to 255. alpha is then preset
            // to 255 for the next banner.
            if (alpha <= 0)
            {
                drawMessage = false;
                alpha = 255;
            }
            // Must run after the comparison above. Otherwise the same turn would keep restarting
            // the banner.
            previousPlayer = player.Name;      
        }


    }

}
