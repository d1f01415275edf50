/*
 * Tests of play in the Meadow level, each starting a fresh Game1 through GameFixture.StartLevel.
 * Some drive the game as a player does, with the real pointer and whole frames. Others skip input
 * and reach a case quickly by stepping the physics simulation with Simulate or by calling turn,
 * tree and HUD methods directly. Private state such as players, shots and branch stubs is read
 * with GameFixture.Field.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace tac.Tests
{
    [Collection("game")]
    public class PlayTests
    {
        const float Step = 1 / 60f;
        readonly GameFixture fixture;

        public PlayTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        static List<Player> Players(Game1 game)
        {
            return GameFixture.Field<List<Player>>(game, "players");
        }

        static void Simulate(Game1 game, int steps)
        {
            // Only the physics simulation is stepped, with no input, drawing or game update, so
            // collisions happen without whole frames.
            for (int i = 0; i < steps; i++)
                game.PhysicsSim.Update(Step);
        }

        Fruit Launch(Game1 game, Player owner, Vector2 position, Vector2 velocity, bool seed)
        {
            // Builds a fruit for the owner at a world position, makes its body dynamic, gives it
            // the velocity and makes it collide, so a shot starts without a drag.
            Fruit fruit = new Fruit(game, game.PhysicsSim, fixture.Graphics, position, owner, seed);
            fruit.FruitBody.IsStatic = false;
            fruit.FruitBody.LinearVelocity = velocity;
            fruit.MakeCollidable();
            return fruit;
        }

        [Fact]
        public void GameStartsWithATier5TreeForEachPlayerStandingOnTheGround()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            fixture.Frames(30);

            // Each player starts with one tree, rooted at x 500 and x 2500 on the ground line y
            // 1100; the first trunk body sits 75 above its root, at y 1025.
            Assert.Equal(new[] { new Vector2(500, 1100), new Vector2(2500, 1100) },
                         Players(game).Select(p => p.Trees.Single().RootLocation));
            Assert.All(Players(game), p => Assert.Equal(Tree.TierTypes.TIER5, p.Trees[0].Tier));
            Assert.Equal(new Vector2(500, 1025), Players(game)[0].Trees[0].TrunkBody.Position);
            // Player 0 moves first, and its focus tree starts with 30 energy, which each fruit
            // shot in the tests below lowers by 4.
            Assert.Equal(0, game.turnManager.GetPlayerTurn().ID);
            Assert.Equal(30, game.turnManager.GetFocusTree().Energy);
            game.turnManager.GetFocusTree().ResetDynamics();
        }

        /// <summary>
        /// Presses on the tree's release point, pulls down and left, and lets go.
        /// </summary>
        void DragAndRelease(Game1 game, Tree tree)
        {
            // The release point is in world units; the camera matrix turns it into the window
            // pixels that PointerTo expects.
            Vector2 grab = Vector2.Transform(tree.ReleasePoint, GameFixture.Field<Camera2D>(game, "camera").CameraMatrix);
            fixture.PointerTo(grab);
            fixture.Pointer("mousedown 1");
            fixture.PointerTo(grab + new Vector2(-30, 20));
            fixture.Pointer("mouseup 1");
        }

        /// <summary>
        /// Runs the game, with extra physics steps, until its shot is gone: squashed and disposed
        /// after 50 hits, or out of the level.
        /// </summary>
        void UntilTheShotIsGone(Game1 game)
        {
            List<Fruit> shots = GameFixture.Field<List<Fruit>>(game, "fruit");
            // This is the game's own shot list, so its count drops when the game removes the shot.
            // Up to 600 rounds of three extra physics steps and one frame are allowed before the
            // empty check fails.
            for (int i = 0; i < 600 && shots.Count > 0; i++)
            {
                Simulate(game, 3);
                fixture.Frames(1);
            }
            Assert.Empty(shots);
        }

        [Fact]
        public void DraggingFromTheFocusedTreeFiresAndTheSecondShotEndsTheTurn()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            Tree tree = game.turnManager.GetFocusTree();
            // The game screen takes input only while it is the active screen on top, so 120 frames
            // run before the first drag.
            fixture.Frames(120);

            DragAndRelease(game, tree);
            Fruit shot = GameFixture.Field<List<Fruit>>(game, "fruit").Single();
            Assert.False(shot.FruitBody.IsStatic);
            // The shot costs 4 energy, taking 30 to 26, and counts as one action; the turn stays
            // with player 0 after it.
            Assert.Equal(26, tree.Energy);
            Assert.Equal(1, game.turnManager.NumberOfActions);

            UntilTheShotIsGone(game);
            Assert.True(GameFixture.Field<bool>(shot, "drawSquashedFruit"), "the shot was squashed before it went");
            Assert.Equal(0, game.turnManager.GetPlayerTurn().ID);
            fixture.Frames(120);

            DragAndRelease(game, tree);
            Assert.Equal(22, tree.Energy);
            UntilTheShotIsGone(game);
            // The game takes input, and ends the turn, a second after the shot is gone.
            fixture.Frames(70);
            Assert.Equal(1, game.turnManager.GetPlayerTurn().ID);
        }

        [Fact]
        public void InSeedModeATreeWithEnergyForFruitOnlyHoldsNoSeedAndFruitStillFires()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            Tree tree = game.turnManager.GetFocusTree();
            fixture.Frames(120);
            // In seed mode with 10 energy the drag holds no seed, while the same drag after
            // switching to fruit fires and takes 10 to 6.
            game.IsASeed = true;
            tree.Energy = 10;

            DragAndRelease(game, tree);
            Assert.Empty(GameFixture.Field<List<Fruit>>(game, "fruit"));

            game.HandleButtonEvents("Fruit");
            DragAndRelease(game, tree);
            Assert.Equal(6, tree.Energy);
        }

        [Fact]
        public void FruitDamagesTheTreeItHitsBySpeedOver50()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            Tree target = Players(game)[1].Trees[0];

            // The fruit starts 30 left of the target's root at x 2500 and moves right at 1000.
            // Since 1000 over 50 is 20, the expected 80 is 20 below the target's health before the
            // hit.
            Launch(game, Players(game)[0], new Vector2(2470, 962), new Vector2(1000, 0), false);
            Simulate(game, 2);

            Assert.Equal(80, target.TreeHealth);
        }

        [Fact]
        public void SeedOnTheGroundSproutsATreeThatGrowsOnItsOwnersTurn()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            Player owner = Players(game)[0];

            // Dropped with no velocity, the seed falls for 30 steps, half a second, and lands to
            // become the owner's second tree.
            Launch(game, owner, new Vector2(1500, 1000), Vector2.Zero, true);
            Simulate(game, 30);

            Tree sprout = owner.Trees.Last();
            Assert.Equal(2, owner.Trees.Count);
            Assert.Equal(Tree.TierTypes.SPROUT, sprout.Tier);
            Assert.Equal(0, game.turnManager.NextTree());

            // Two ends and a start bring the turn round to the owner again, and the sprout then
            // grows to TIER1 with 10 energy.
            game.turnManager.EndTurn();
            game.turnManager.EndTurn();
            game.turnManager.StartTurn();
            Assert.Equal(Tree.TierTypes.TIER1, sprout.Tier);
            Assert.Equal(10, sprout.Energy);
        }

        [Fact]
        public void HardHitBreaksABranchWhichGrowsBackAfterTurns()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            Tree tree = Players(game)[1].Trees[0];
            Branch stub = GameFixture.Field<List<Branch>>(tree, "branchStubs")[0];
            Branch branch = GameFixture.Field<Branch>(stub, "branch");
            Vector2 branchCentre = GameFixture.Field<FarseerGames.FarseerPhysics.Dynamics.Body>(branch, "branchBody").Position;

            // The fruit starts 30 above the branch's centre and falls onto it at 900, which breaks
            // the branch within 3 steps.
            Launch(game, Players(game)[0], branchCentre - new Vector2(0, 30), new Vector2(0, 900), false);
            Simulate(game, 3);
            Assert.True(stub.IsBroken);

            // The broken stub stays broken through two Grow calls and grows back on the third,
            // while the old branch's geometry has been disposed.
            tree.Grow();
            tree.Grow();
            Assert.True(stub.IsBroken);
            tree.Grow();
            Assert.False(stub.IsBroken);
            Assert.True(GameFixture.Field<FarseerGames.FarseerPhysics.Collisions.Geom>(branch, "branchGeom").IsDisposed, "the broken branch left the simulation");
        }

        [Fact]
        public void DestroyedLastTreeLetsTheOtherPlayerWinAndMainMenuGoesBack()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            Tree tree = Players(game)[1].Trees[0];
            Branch branch = GameFixture.Field<Branch>(GameFixture.Field<List<Branch>>(tree, "branchStubs")[0], "branch");
            // Tree health is set to 0 through its private field instead of by hits; two frames let
            // the game remove the tree and its branch and show the winner pop-up.
            typeof(Tree).GetField("treeHealth", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tree, 0);

            fixture.Frames(2);
            Assert.Empty(Players(game)[1].Trees);
            Assert.True(GameFixture.Field<FarseerGames.FarseerPhysics.Collisions.Geom>(branch, "branchGeom").IsDisposed);
            WinnerPopUp winner = fixture.Screens.GetScreens().OfType<WinnerPopUp>().First();
            Assert.Equal(0, game.turnManager.WinningPlayer.ID);

            // The camera goes back to its first zoom, 0.34, while the game is over.
            Camera2D camera = GameFixture.Field<Camera2D>(game, "camera");
            // Default mouse states give the camera no input, so 200 updates let the zoom settle;
            // the check allows three decimals.
            for (int i = 0; i < 200; i++)
                camera.Update(new MouseState(), new MouseState(), true);
            Assert.Equal(0.34, camera.Zoom, 3);

            // The winner pop-up's first entry leads back to the menus, and 90 frames let the
            // screens change over.
            GameFixture.Field<List<MenuItem>>(winner, "menuEntries")[0].OnSelectEntry(PlayerIndex.One);
            fixture.Frames(90);
            Assert.IsType<MainMenuScreen>(fixture.Screens.GetScreens().Last());
        }

        [Fact]
        public void ClickOnTheSkipButtonThenSkipTurnPassesTheTurn()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            fixture.Frames(2);
            Hud hud = GameFixture.Field<Hud>(game, "hud");
            Vector2 button = GameFixture.Field<GameButton>(hud, "skipTurnButton").ButtonBody.Position + new Vector2(20, 20);

            // MouseState's arguments are x, y, the scroll wheel, then the left, middle, right and
            // two extra buttons. The two states differ only in the left button, pressed in one and
            // released in the other.
            MouseState released = new MouseState(0, 0, 0, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            MouseState pressed = new MouseState(0, 0, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            // ProcessMouseInput takes the states and the point directly, so no frame or real
            // pointer is needed.
            hud.ProcessMouseInput(pressed, released, button);

            SkipTurnPopUp popUp = Assert.IsType<SkipTurnPopUp>(fixture.Screens.GetScreens().Last());
            GameFixture.Field<List<MenuItem>>(popUp, "menuEntries")[0].OnSelectEntry(PlayerIndex.One);
            Assert.Equal(1, game.turnManager.GetPlayerTurn().ID);
        }

        [Fact]
        public void QuitPopUpCancelReturnsToTheGameAndQuitGoesToTheMenus()
        {
            Game1 game = fixture.StartLevel("Meadow.xml");
            game.HandleButtonEvents("Quit");
            QuitPopUp quit = Assert.IsType<QuitPopUp>(fixture.Screens.GetScreens().Last());

            // Entry 1 cancels: after 60 frames the pop-up is gone and the game is on top again.
            // Entry 0 then quits to the menus.
            GameFixture.Field<List<MenuItem>>(quit, "menuEntries")[1].OnSelectEntry(PlayerIndex.One);
            fixture.Frames(60);
            Assert.Same(game, fixture.Screens.GetScreens().Last());

            game.HandleButtonEvents("Quit");
            quit = Assert.IsType<QuitPopUp>(fixture.Screens.GetScreens().Last());
            GameFixture.Field<List<MenuItem>>(quit, "menuEntries")[0].OnSelectEntry(PlayerIndex.One);
            fixture.Frames(90);
            Assert.IsType<MainMenuScreen>(fixture.Screens.GetScreens().Last());
        }
    }
}
