/*
 * Runs one match of a two-player slingshot game as a screen. LoadContent builds the physics
 * simulator, players, level, turn manager, camera and HUD. While the screen is active and the game
 * is not over, Update removes or squashes fruit, reads keyboard and mouse after a pause, and steps
 * the physics. A left press on the focused tree of the player on turn creates a static fruit held
 * in the tree's cup; dragging moves the cup within the pull radius, and releasing launches the
 * fruit and spends an action. The fields activeFruit, fruitReleased, disposeFruitIndex and
 * pauseCount carry this shot across frames, and DisposeFruit clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Factories;
using FarseerGames.FarseerPhysics.Collisions;
using FarseerGames.FarseerPhysics.Mathematics;

namespace tac
{
    public class Game1 : GameScreen
    {
        //fields for tiled level
        private const int LEVEL_WIDTH = 3072;  // width of the level, in pixels
        /// <summary>
        /// Update uses these bounds to remove fruit: below 0 or above 3072 in X, or below 1536 in
        /// Y. Upward the limit is -1200, so fruit may rise 1200 pixels above the top before it is
        /// removed.
        /// </summary>
        private const int LEVEL_HEIGHT = 1536; // height of the level, in pixels

        public const CollisionCategory CatNoSelfCollision = CollisionCategory.Cat1;
        public const CollisionCategory CatTreeCollision = CollisionCategory.Cat2;
        public const CollisionCategory CatLevelCollision = CollisionCategory.Cat3;
        public const CollisionCategory CatProjectileCollision = CollisionCategory.Cat4;

        
        public ContentManager Content;
        public PhysicsSimulator PhysicsSim;

        public GraphicsDeviceManager Graphics;
        private Level level;
        private string levelString;
        private List<Fruit> fruit;
        private List<Player> players;

        private Camera2D camera;

        public TurnManager turnManager;
        private Hud hud;

        /// <summary>
        /// Each input source keeps the current and previous state so that presses and releases are
        /// found as edges between two reads.
        /// </summary>
        private MouseState mouseStateCurrent;
        private MouseState mouseStatePrevious;
        private KeyboardState keyboardStateCurrent;
        private KeyboardState keyboardStatePrevious;
        /// <summary>
        /// The one fruit of the shot in progress, and its body. While activeFruit is set,
        /// HandleButtonEvents ignores every instruction and no new shot can start.
        /// </summary>
        private Body activeFruitBody;
        private bool isASeed;
        private Fruit activeFruit;
        private DemoBaseXNA.PhysicsSimulatorView view;
        private bool drawDebug;
        private Texture2D arrowTexture;
        public bool IsASeed 
        { 
            get { return isASeed; }
            set { isASeed = value; }
        }

        private Vector2 playerPosition = new Vector2(100, 100);
        private Vector2 enemyPosition = new Vector2(100, 100);
        public Random random = new Random();
        private Tree treeClicked;
        /// <summary>
        /// Set at launch and cleared only by DisposeFruit; while it is true, a new drag is not
        /// handled.
        /// </summary>
        private bool fruitReleased;
        /// <summary>
        /// pauseCount is reset to 0 by SquashFruit and DisposeFruit. Input is read again only once
        /// it reaches pauseInterval. It starts at 1000, so input is accepted on the first frame.
        /// </summary>
        private float pauseInterval = 1000;
        private float squashedFruitInterval = 1000;
        private float pauseCount = 1000;
        /// <summary>
        /// -1 means no squashed fruit is waiting; otherwise it is an index into the fruit list, to
        /// be disposed once squashedFruitInterval has passed.
        /// </summary>
        private int disposeFruitIndex = -1;

        public Game1(GraphicsDeviceManager graphics, string levelString)
        {   
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(.5);

            Graphics = graphics;
            this.levelString = levelString;
        }

        public override void LoadContent()
        {
            // A manager is created only if none was assigned to the public field before loading.
            if (Content == null)
            {
                Content = new ContentManager(ScreenManager.Game.Services, "Content");
            }


            // Gravity acts along +Y, which is downward in screen coordinates.
            PhysicsSim = new PhysicsSimulator(new Vector2(0, Constants.GRAVITY));
            view = new DemoBaseXNA.PhysicsSimulatorView(PhysicsSim);
            view.LoadContent(Graphics.GraphicsDevice, Content);

            players = new List<Player>();
            players.Add(new Player("Player 1", Color.Red));
            players.Add(new Player("Player 2", Color.White));
            level = new Level(this, levelString, camera, players);
            turnManager = new TurnManager(this, players);
            camera = new Camera2D(new Vector2(524.0f, 168.0f), turnManager);

            // Nothing in this method adds trees, so the constructors above must have left player 1
            // with at least one tree, or this index throws.
            camera.TrackingBody = players[0].Trees[0].TrunkBody;

            SoundEngine.Instance.Music("ambientForest");
            SoundEngine.Instance.Music("bgMusic");
            hud = new Hud(Graphics, Content, PhysicsSim, turnManager, this);
            
            
            fruit = new List<Fruit>();

            arrowTexture = Content.Load<Texture2D>("Graphics/arrow");

            // Resets the game clock so that the time spent loading does not arrive as one large
            // first-frame step.
            ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            Content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Nothing below runs while IsActive is false, so input, turns and physics all freeze
            // then.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                // Check Win Conditions
                CheckWinningCondition();

                // Active Game Actions
                if (!turnManager.GameOver)
                {
                    turnManager.StartTurn();

                    // The loop walks backwards because DisposeFruit removes the entry at i, which
                    // shifts every later index down.
                    for (int i = fruit.Count - 1; i >= 0; i--)
                    {
                        // For example, a fruit at X = 3100 is removed. A seed over the hit limit
                        // is removed at once, while ordinary fruit over the limit is squashed
                        // below instead.
                        if (fruit[i].FruitBody.Position.X < 0 || fruit[i].FruitBody.Position.X > LEVEL_WIDTH
                                || fruit[i].FruitBody.Position.Y < -1200 || fruit[i].FruitBody.Position.Y > LEVEL_HEIGHT
                                || (fruit[i].FruitHitCount > Constants.FRUIT_MAX_HIT_COUNT && fruit[i].IsASeed))
                        {
                            DisposeFruit(i);
                        }
                        else
                        {
                            if (fruit[i].FruitHitCount > Constants.FRUIT_MAX_HIT_COUNT)
                            {   
                                // Only one squashed fruit can wait at a time; any other fruit over
                                // the limit is squashed on a later frame, after disposeFruitIndex
                                // returns to -1.
                                if (disposeFruitIndex == -1)
                                {
                                    if (!fruit[i].IsASeed)
                                    {
                                        SquashFruit(i);
                                    }
                                    
                                }
                            }
                        }
                    }

                    // Keep showing a squashed fruit for a moment before disposing it
                    pauseCount += gameTime.ElapsedGameTime.Milliseconds;

                    // SquashFruit resets pauseCount to 0, so a squashed fruit stays visible for
                    // squashedFruitInterval (1000 ms) before it is disposed.
                    if (pauseCount > squashedFruitInterval)
                    {
                        if (disposeFruitIndex != -1)
                        {
                            DisposeFruit(disposeFruitIndex);
                            disposeFruitIndex = -1;
                        }
                    }

                    // Wait to take next input, after firing fruit
                    if (pauseCount >= pauseInterval)
                    {
                        // Input is handled only after at least 1000 ms without a squash or
                        // dispose, because both of those reset pauseCount.
                        KeyboardInput(gameTime);
                        MouseInput(gameTime);

                        turnManager.StartTurn();

                        // When the view is not zoomed out and no fruit is in flight, the camera
                        // returns to the trunk of the focused tree.
                        if (!camera.ZoomOut && activeFruitBody == null)
                        {
                            camera.TrackingBody = turnManager.GetFocusTree().TrunkBody;
                        }

                        if ((activeFruit != null) && (fruitReleased))
                        {
                            // This is a 16×16 box centred on the fruit. The fruit is made
                            // collidable only after the box stops overlapping the bounding
                            // rectangle of the tree that fired it.
                            Rectangle fruitBounds = new Rectangle((int)activeFruitBody.Position.X - 8, (int)activeFruitBody.Position.Y - 8, 16, 16);

                            if (!turnManager.GetFocusTree().BoundingRectangle().Intersects(fruitBounds))
                            {
                                activeFruit.MakeCollidable();
                            }
                        }

                        
                        // Dead trees are removed before the win check, so a player who loses the
                        // last tree is counted out in the same frame.
                        foreach (Player player in players)
                            KillTree(player.Trees);

                        CheckWinningCondition();

                        // The turn ends only when no actions remain and no fruit is still active;
                        // activeFruit is cleared only in DisposeFruit.
                        if (!turnManager.ActionsRemain() && (activeFruit == null))
                            turnManager.EndTurn();

                        // Add wind to every fruit
                        foreach (Fruit f in fruit)
                            f.FruitBody.ApplyForce(turnManager.Wind);
                    }
                    // The simulator steps in seconds: for example, 16 ms gives a step of 0.016.
                    PhysicsSim.Update(gameTime.ElapsedGameTime.Milliseconds * .001f);
                }
            }
        }

        /// <summary>
        /// Each key acts on the frame it is released, as tested by KeyPressedOnce.
        /// </summary>
        private void KeyboardInput(GameTime gameTime)
        {
            keyboardStateCurrent = Keyboard.GetState();

            // Move through each player's tree, zoom on it
            if (KeyPressedOnce(Keys.Space) && !turnManager.GameOver)
            {
                HandleButtonEvents("Pan");
            }

            // Skips the turn if the player's turn.
            if (KeyPressedOnce(Keys.Y))
            {
                HandleButtonEvents("Skip");
            }

            // Toggle zooming with the "Z" key
            if (KeyPressedOnce(Keys.Z))
            {
                HandleButtonEvents("Zoom");                
            }            

            if (KeyPressedOnce(Keys.Q))
            {
                HandleButtonEvents("Quit");
            }

            if (KeyPressedOnce(Keys.M))
            {
                HandleButtonEvents("Mute");
            }

            if (KeyPressedOnce(Keys.S))
            {
                HandleButtonEvents("Seed");
            }

            if (KeyPressedOnce(Keys.F))
            {
                HandleButtonEvents("Fruit");
            }

            keyboardStatePrevious = Keyboard.GetState();
        }

        private void MouseInput(GameTime gameTime)
        {
            mouseStateCurrent = Mouse.GetState();
            // The camera receives both mouse states so it can find its own button edges. The
            // game-over flag is passed to it as well.
            camera.Update(mouseStateCurrent, mouseStatePrevious, turnManager.GameOver);
            Vector2 MouseWorldPosition = camera.ToWorldLocation(new Vector2(mouseStateCurrent.X, mouseStateCurrent.Y));

            // This is the left-button press edge: released last frame and pressed now.
            if (mouseStatePrevious.LeftButton == ButtonState.Released &&
                mouseStateCurrent.LeftButton == ButtonState.Pressed)
            {
                Rectangle mouseRect = new Rectangle((int)MouseWorldPosition.X, (int)MouseWorldPosition.Y, 2, 2);

                // Only the focused tree of the player on turn can be picked; a click on another of
                // that player's trees leaves treeClicked unchanged.
                foreach (Tree t in turnManager.GetPlayerTurn().Trees)
                {
                    if (mouseRect.Intersects(t.BoundingRectangle())) 
                    {
                        if (t == turnManager.GetFocusTree())
                        {
                            treeClicked = t;     
                        }                       
                    }
                }

                if (treeClicked != null)
                {
                    
                    // A shot starts only when all of these hold: the tree's owner is on turn, no
                    // fruit is active, the view is not zoomed out, and the tree has ammunition of
                    // the selected kind. The cup is pinned static at the mouse position.
                    if ((treeClicked.Owner == turnManager.GetPlayerTurn()) && (activeFruit == null) && !camera.ZoomOut && (isASeed ? treeClicked.CanFireSeed() : treeClicked.CanFireFruit()))
                    {
                        treeClicked.CupBody.Position = MouseWorldPosition;
                        treeClicked.CupBody.IsStatic = true;
                        
                        activeFruit = new Fruit(this, PhysicsSim, Graphics, treeClicked.ReleasePoint, turnManager.GetPlayerTurn(), isASeed);
                        activeFruitBody = activeFruit.FruitBody;
                        activeFruitBody.IsStatic = true;
                        fruit.Add(activeFruit);
                        turnManager.GetFocusTree().BeingPulled = true;
                    }
                    else
                    {
                        // Clearing the tree here stops the drag and release branches below from
                        // acting on a refused click.
                        treeClicked = null;
                    }
                    
                }
            }

            // Right click toggles zoom
            if (mouseStatePrevious.RightButton == ButtonState.Pressed &&
                mouseStateCurrent.RightButton == ButtonState.Released)
            {
                HandleButtonEvents("Zoom");
            }

            if (treeClicked != null)
            {
                if (!fruitReleased)
                {
                    // The button was released, so the cup is let go and the camera follows the
                    // fruit when the view is not zoomed out.
                    if (mouseStateCurrent.LeftButton == ButtonState.Released)
                    {
                        turnManager.GetFocusTree().BeingPulled = false;
                        if (!camera.ZoomOut && activeFruitBody != null)
                            camera.TrackingBody = activeFruitBody;
                        else if (!camera.ZoomOut)
                            camera.TrackingBody = turnManager.GetFocusTree().TrunkBody;

                        // Fires the shot if the tree still has fruit or seeds
                        if ((!IsASeed && turnManager.GetFocusTree().CanFireFruit()) || (IsASeed && turnManager.GetFocusTree().CanFireSeed()))
                        {
                            turnManager.GetFocusTree().FireShot(IsASeed);

                            // Once the last seed is fired, the mode falls back to fruit.
                            if (IsASeed && !turnManager.GetFocusTree().CanFireSeed())
                                IsASeed = false;

                            // The looping stretch sound is silenced before the launch clips play.
                            SoundEngine.Instance.SetCategoryVolume("Stretch", 0);
                            SoundEngine.Instance.PlayClip("rubberTwang");
                            SoundEngine.Instance.PlayClip("flyingFruit");
                            
                            activeFruitBody.IsStatic = false;                            
                            // The force points from the fruit back toward the release point,
                            // against the pull. For example, a fruit held 50 px left of the
                            // release point gets (50, 0) × ELASTIC_LAUNCH_FORCE, so it flies
                            // right, and a longer pull gives a stronger force.
                            Vector2 direction = treeClicked.ReleasePoint - activeFruitBody.Position;
                            direction = Vector2.Multiply(direction, Constants.ELASTIC_LAUNCH_FORCE);
                            activeFruitBody.ApplyForce(direction);
                            // The spin impulse is 800 × a random number in [0, 1) minus 0.5, which
                            // gives a value from -0.5 up to just under 799.5.
                            activeFruitBody.ApplyAngularImpulse((800 * (float)random.NextDouble()) - .5f);
                            // The cup gets the same force, so it springs forward with the fruit.
                            treeClicked.CupBody.ApplyForce(direction);

                            fruitReleased = true;


                            turnManager.UseAction();
                            turnManager.ActionID += 1;
                        }
                        // The cup is unpinned on every release, whether or not a shot was fired.
                        treeClicked.CupBody.IsStatic = false;
                        
                        treeClicked = null;
                    }

                    if (mouseStateCurrent.LeftButton == ButtonState.Pressed)
                    {
                        if (treeClicked != null)
                        {                            
                            SoundEngine.Instance.SetCategoryVolume("Stretch", 1);
                            SoundEngine.Instance.PlayClip("rubberStretch");

                            // This vector runs from the release point to the mouse and gives both
                            // the cup's rotation and the pull distance.
                            Vector2 pullPointDirection = MouseWorldPosition - treeClicked.ReleasePoint;
                            Vector2 world_X_Axis = new Vector2(1, 0);
                            Vector2 world_Y_Axis = new Vector2(0, -1);

                            //Calculate angle between X axis and vector
                            double pullAngle = Math.Acos(Vector2.Dot(Vector2.Normalize(pullPointDirection), world_X_Axis));

                            //Angle is a value from 0 to PI
                            //Mirror it when the vector points upward
                            if (Vector2.Dot(Vector2.Normalize(pullPointDirection), world_Y_Axis) > 0)
                                pullAngle = (-1 * pullAngle) + MathHelper.Pi;

                            // The quarter-turn offset turns the angle into a cup rotation. For
                            // example, a pull straight to the right gives acos(1) = 0, so the
                            // rotation is -π/2.
                            treeClicked.CupBody.Rotation = (float)(pullAngle - (0.5 * Math.PI));

                            // Length of vector indicates how far we've pulled back
                            // If bigger than max pullback, don't go back further and
                            // normalize the vector
                            if (pullPointDirection.Length() <= turnManager.GetFocusTree().PullRadius)
                            {
                                treeClicked.CupBody.Position = MouseWorldPosition;
                            }                            
                            else
                            {
                                pullPointDirection.Normalize();
                                pullPointDirection *= turnManager.GetFocusTree().PullRadius;
                                treeClicked.CupBody.Position = treeClicked.ReleasePoint + pullPointDirection;
                            }

                            // While the button is held, the static fruit follows the cup.
                            activeFruitBody.Position = treeClicked.CupBody.Position;
                        }
                    }
                }
            }
            // The HUD receives the mouse states on every call, including during a drag.
            hud.ProcessMouseInput(mouseStateCurrent, mouseStatePrevious, MouseWorldPosition);
            // This must run last so that the next call finds edges against this frame's state.
            mouseStatePrevious = mouseStateCurrent;
        }

        /// <summary>
        /// Handles what to do based on String input from menu.
        /// </summary>
        /// <param name="instruction">String instruction from the menu.</param>
        public void HandleButtonEvents(String instruction)
        {
            // Every instruction, including Quit, Pause and Mute, is ignored while a shot is
            // active.
            if (activeFruit != null)
                return;



            if (instruction == "Fruit")
                isASeed = false;

            if (instruction == "Seed")
            {
                // Seed mode is turned on only if the focused tree can fire a seed; otherwise the
                // current mode is kept.
                if (turnManager.GetFocusTree().CanFireSeed())
                    isASeed = true;
            }

            if (instruction == "Skip")
            {
                // Activate pop-up menu
                ScreenManager.AddScreen(new SkipTurnPopUp(Graphics, Content, turnManager), ControllingPlayer);
            }

            // Pan through the player's own trees
            if (instruction == "Pan")
            {
                turnManager.NextTree();
            }

            if(instruction == "Pause")
            {
                ScreenManager.AddScreen(new PausePopUp(Graphics, Content), ControllingPlayer);
            }

            if (instruction == "Zoom")
            {

                camera.ZoomOut = !camera.ZoomOut;
                // The HUD button sizes are recalculated for the new zoom state.
                hud.UpdateButtonSizes(camera, camera.ZoomOut);
            }

            if (instruction == "Quit")
            {
                ScreenManager.AddScreen(new QuitPopUp(Graphics, Content), ControllingPlayer);
            }

            if(instruction == "Mute")
            {
                SoundEngine.Instance.ToggleSound();
            }
            
        }

        #region Helpers
        /// <summary>
        /// A helper method to determine if one key is pressed once and is up now.
        /// Return true if this is the case.
        /// </summary>
        /// <param name="key">The key to check.</param>
        private bool KeyPressedOnce(Keys key)
        {
            // Because the previous state is read at the end of each KeyboardInput call, a held key
            // triggers once, on the call where it is found up again.
            return ((keyboardStatePrevious.IsKeyDown(key)) && (keyboardStateCurrent.IsKeyUp(key)));
        }
        #endregion

        /// <summary>
        /// Counts the players who still have trees and remembers the last such player. For example,
        /// with two players where player 2 has no trees, the count is 1 and player 1 wins. If both
        /// players lose their last trees in the same frame, the count is 0 and nothing happens.
        /// </summary>
        private void CheckWinningCondition()
        {
            int playerCount = players.Count;
            Player survivor = null;
            foreach (Player player in players)
            {
                if (player.Trees.Count == 0)
                {
                    playerCount--;
                }
                else
                {
                    survivor = player;
                }
            }

            if (playerCount == 1)
            {
                turnManager.EndGame(survivor);
                turnManager.SetPlayerTurn(survivor);
                // Runs only while the game screen is active, so once the winner pop-up covers
                // it, the pop-up is not added again.
                camera.Update(mouseStateCurrent, mouseStatePrevious, turnManager.GameOver);
                // Activate pop-up menu
                ScreenManager.AddScreen(new WinnerPopUp(Graphics, Content, turnManager), ControllingPlayer);
            }
        }

        /// <summary>
        /// Searches every player's trees for the one that owns the given geometry, and returns null
        /// if none does.
        /// </summary>
        public Tree GetTreeClicked(Geom geom)
        {
            foreach (Player player in players)
            {
                foreach (Tree tree in player.Trees)
                {
                    if (tree.BelongsToTree(geom))
                        return tree;
                }
            }
            return null;
        }

        private void KillTree(List<Tree> trees)
        {
            // The list is walked backwards because RemoveAt shifts later entries down.
            if (trees.Count() > 0)
            {
                for (int i = trees.Count - 1; i >= 0; i--)
                {
                    if (trees[i].TreeHealth <= 0)
                    {
                        trees[i].DisposeTree();
                        // FocusTree is moved down when a tree of the player on turn at or before
                        // it is removed, and clamped at 0, so it keeps pointing at the same tree
                        // or a valid one.
                        trees[i] = null;
                        trees.RemoveAt(i);
                        // For example, with trees [A, B, C] and focus 2 (C): if A dies, focus
                        // becomes 1 and still points at C; if C dies, focus becomes 1, which is B.
                        if (trees == turnManager.GetPlayerTurn().Trees && i <= turnManager.FocusTree)
                            turnManager.FocusTree--;
                        if (turnManager.FocusTree < 0)
                            turnManager.FocusTree = 0;

                        Random r = new Random();
                        // Next(1, 4) excludes its upper bound, so one of woodBreak1, woodBreak2 or
                        // woodBreak3 plays.
                        int rInt = r.Next(1, 4);
                        SoundEngine.Instance.PlayClip("woodBreak" + rInt);
                    }
                }
            }
        }

        /// <summary>
        /// The fruit is frozen and drawn squashed, and its index is queued for disposal. Resetting
        /// pauseCount keeps it visible for 1000 ms and also holds back input for that time.
        /// </summary>
        private void SquashFruit(int i)
        {
            fruit[i].DrawSquashedFruit = true;
            fruit[i].FruitBody.IsStatic = true;
            disposeFruitIndex = i;
            pauseCount = 0;
        }

        /// <summary>
        /// The active-shot state is cleared whichever fruit is disposed, and the turn manager is
        /// told through GetFullTree. Resetting pauseCount delays the next input by 1000 ms.
        /// </summary>
        private void DisposeFruit(int i)
        {
            fruit[i].Dispose();
            fruit.RemoveAt(i);
            activeFruit = null;
            activeFruitBody = null;
            fruitReleased = false;
            turnManager.GetFullTree();
            pauseCount = 0;
        }

        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // ControllingPlayer is nullable, so .Value throws if no controlling player is set.
            int playerIndex = (int)ControllingPlayer.Value;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];

            if (input.IsPauseGame(ControllingPlayer))
            {
                ScreenManager.AddScreen(new PausePopUp(Graphics, Content), ControllingPlayer);
            }
        }

        /// <summary>
        /// Clears the background and draws the level, fruit and HUD through the camera.
        /// Draws the pull arrows while a tree is being pulled, and fades during transitions.
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Draw(GameTime gameTime)
        {
            // Only the colour target is cleared.
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, new Color(111, 141, 187), 0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Everything drawn in this batch, including the HUD, is transformed by the camera
            // matrix into world coordinates.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, null, null, null, null,
                camera.CameraMatrix);

            level.Draw(spriteBatch, camera);

            //Draw Fruit
            foreach (Fruit f in fruit)
            {
                f.Draw(spriteBatch, Graphics, f.FruitBody.Position);
            }

            // Draw HUD on top of the level
            turnManager.CameraPosition = camera.Position;
            turnManager.CameraZoom = camera.Zoom;

            hud.Draw(spriteBatch, camera);
                        
            //Draw arrows from the release point along the pull
            Tree focusTree = turnManager.GetFocusTree();
            // BeingPulled is set in the same branch that creates activeFruitBody, so the body
            // exists whenever this block runs.
            if (focusTree.BeingPulled)
            {
                Vector2 Fruit_To_Pull_Point = focusTree.ReleasePoint - activeFruitBody.Position;
                float pullLength = Fruit_To_Pull_Point.Length();

                Vector2 world_Y_Axis = new Vector2(0, -1);
                Vector2 world_X_Axis = new Vector2(1, 0);
                Fruit_To_Pull_Point.Normalize();
                // The angle is measured from straight up, and its sign comes from the X component.
                // For example, a fruit directly below the release point gives a direction of (0,
                // -1), so cos = 1 and the angle is 0, and the arrow is drawn unrotated.
                float cosAngle = Vector2.Dot(world_Y_Axis, Fruit_To_Pull_Point);
                float sinAngle = Vector2.Dot(world_X_Axis, Fruit_To_Pull_Point);
                float angle = (float)Math.Acos(cosAngle);
                if (sinAngle < 0)
                    angle = -1f * angle;

                // For example, a pull of 50 with a PullRadius of 100 gives 0.5 and the colour (1,
                // 0.5, 0.5); a full pull gives pure red.
                float percentage = pullLength / focusTree.PullRadius;
                Color color = new Color(1.0f, 1.0f - percentage, 1.0f - percentage);
                spriteBatch.Draw(arrowTexture, focusTree.ReleasePoint, null, color, angle,
                    new Vector2(arrowTexture.Width / 2, arrowTexture.Height / 2), 
                        1, SpriteEffects.None, 0);

                // The three arrows sit at the release point and at half and full of ARROW_SPREAD ×
                // percentage along the shot direction, so they spread out as the pull grows.
                spriteBatch.Draw(arrowTexture, focusTree.ReleasePoint + (Fruit_To_Pull_Point * Constants.ARROW_SPREAD * (percentage / 2)), null, color, 
                    angle, new Vector2(arrowTexture.Width / 2, arrowTexture.Height / 2), 
                        1, SpriteEffects.None, 0);

                spriteBatch.Draw(arrowTexture, focusTree.ReleasePoint + (Fruit_To_Pull_Point * Constants.ARROW_SPREAD * percentage), null, color, 
                    angle, new Vector2(arrowTexture.Width / 2, arrowTexture.Height / 2), 1, 
                        SpriteEffects.None, 0);
            }

            if (drawDebug)
                view.Draw(spriteBatch);

            spriteBatch.End();

            // During a screen transition, the finished frame is faded toward black.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);


            base.Draw(gameTime);
        }
    }
}
