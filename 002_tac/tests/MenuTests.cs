/*
 * Tests of the menu screens, run one at a time against the single game that GameFixture shares.
 * Each test builds or takes screens and puts them on the manager with Show. It then acts, either
 * by calling a menu entry's OnSelectEntry directly or through the real pointer, and runs frames so
 * that transitions and screen changes take effect. Private fields such as entry lists are read
 * with GameFixture.Field, which searches the type and then its base types.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace tac.Tests
{
    [Collection("game")]
    public class MenuTests
    {
        readonly GameFixture fixture;

        public MenuTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void StartShowsTheMainMenuOverTheBackground()
        {
            // StartScreens is the stack captured after the game's first frame, bottom first, so
            // the background is at index 0 and the main menu is above it.
            GameScreen[] screens = fixture.StartScreens;
            Assert.IsType<BackgroundScreen>(screens[0]);
            MainMenuScreen menu = Assert.IsType<MainMenuScreen>(screens[1]);
            Assert.Equal(new[] { "New Game", "Instructions", "Turn Music Off", "Credits", "Exit" },
                         GameFixture.Field<System.Collections.Generic.List<MenuItem>>(menu, "menuEntries").Select(e => e.Text));
        }

        [Fact]
        public void MusicEntryTogglesMuteAndItsText()
        {
            MainMenuScreen menu = new MainMenuScreen(fixture.Graphics, fixture.Game.Content);
            fixture.Show(new BackgroundScreen(), menu);
            MenuItem music = GameFixture.Field<MenuItem>(menu, "toggleSoundMenuEntry");
            // Every test shares the sound engine, so the test records the current setting and the
            // second selection puts it back.
            bool muted = SoundEngine.Instance.Mute;

            music.OnSelectEntry(PlayerIndex.One);
            Assert.Equal(!muted, SoundEngine.Instance.Mute);
            // The text names the next action: if music was muted before, the first selection
            // unmutes it and the entry then offers to turn it off.
            Assert.Equal(muted ? "Turn Music Off" : "Turn Music On", music.Text);

            music.OnSelectEntry(PlayerIndex.One);
            Assert.Equal(muted, SoundEngine.Instance.Mute);
        }

        [Fact]
        public void FinishedMenuSoundsLeaveTheAudioEngine()
        {
            // Ten scroll clips are played, one per frame, then 30 more frames run; by then the
            // audio engine's private ActiveCues list must hold no scroll cue.
            for (int i = 0; i < 10; i++)
            {
                SoundEngine.Instance.PlayClip("scroll");
                fixture.Frames(1);
            }
            fixture.Frames(30);

            AudioEngine engine = GameFixture.Field<AudioEngine>(SoundEngine.Instance, "audioEngine");
            Assert.DoesNotContain(GameFixture.Field<List<Cue>>(engine, "ActiveCues"), cue => cue.Name == "scroll");
        }

        [Fact]
        public void InstructionsPageThroughFivePagesAndWrap()
        {
            InstructionsMenuScreen instructions = new InstructionsMenuScreen(fixture.Graphics, fixture.Game.Content);
            fixture.Show(instructions);
            MenuItem next = GameFixture.Field<MenuItem>(instructions, "nextMenuEntry");
            MenuItem previous = GameFixture.Field<MenuItem>(instructions, "previousMenuEntry");

            // From page 0, previous wraps to 4, the last of five pages, and next from 4 wraps back
            // to 0.
            previous.OnSelectEntry(PlayerIndex.One);
            Assert.Equal(4, GameFixture.Field<int>(instructions, "messageIndex"));
            next.OnSelectEntry(PlayerIndex.One);
            Assert.Equal(0, GameFixture.Field<int>(instructions, "messageIndex"));
            fixture.Frames(1);
        }

        [Fact]
        public void ExitAsksBeforeQuittingAndNoGoesBack()
        {
            MainMenuScreen menu = new MainMenuScreen(fixture.Graphics, fixture.Game.Content);
            fixture.Show(new BackgroundScreen(), menu);
            GameFixture.Field<MenuItem>(menu, "exitMenuEntry").OnSelectEntry(PlayerIndex.One);

            QuitGameScreen quit = Assert.IsType<QuitGameScreen>(fixture.Screens.GetScreens().Last());
            GameFixture.Field<MenuItem>(quit, "noMenuEntry").OnSelectEntry(PlayerIndex.One);
            // Sixty frames give the quit screen time to transition off and be removed, which
            // leaves the main menu on top.
            fixture.Frames(60);
            Assert.Same(menu, fixture.Screens.GetScreens().Last());
        }

        [Fact]
        public void NewGameListsRandomAndEveryLevelFileByName()
        {
            MainMenuScreen menu = new MainMenuScreen(fixture.Graphics, fixture.Game.Content);
            fixture.Show(new BackgroundScreen(), menu);
            GameFixture.Field<MenuItem>(menu, "playGameMenuEntry").OnSelectEntry(PlayerIndex.One);

            LevelSelectScreen levels = Assert.IsType<LevelSelectScreen>(fixture.Screens.GetScreens().Last());
            // The sort key turns Random into an empty string so it comes first, and the other
            // names sort after it: Random, Ledges, Meadow.
            Assert.Equal(new[] { "Random", "Ledges", "Meadow" },
                         GameFixture.Field<System.Collections.Generic.List<string>>(levels, "levelNames").OrderBy(n => n == "Random" ? "" : n));
            fixture.Frames(2);
        }

        [Fact]
        public void ClickingALevelsTileLoadsThatLevelThroughTheLoadingScreen()
        {
            MainMenuScreen menu = new MainMenuScreen(fixture.Graphics, fixture.Game.Content);
            LevelSelectScreen levels = new LevelSelectScreen(fixture.Graphics, fixture.Game.Content, 0);
            fixture.Show(new BackgroundScreen(), menu, levels);
            // Screens start at transition position 1 and only move on over frames, so 40 frames
            // run before the pointer acts.
            fixture.Frames(40);
            int meadow = GameFixture.Field<System.Collections.Generic.List<string>>(levels, "levelNames").IndexOf("Meadow");

            // The pointer goes to a point 45 pixels right of and below the Meadow tile's Position,
            // and each pointer action runs two frames.
            fixture.PointerTo(GameFixture.Field<System.Collections.Generic.List<MenuItem>>(levels, "levelSelectEntry")[meadow].Position + new Vector2(45, 45));
            fixture.Pointer("mousedown 1");
            fixture.Pointer("mouseup 1");

            // Picking a level goes through LoadingScreen.Load, which exits every screen and puts
            // the loading screen on top.
            Assert.IsType<LoadingScreen>(fixture.Screens.GetScreens().Last());
            // Within 90 frames the loading screen comes on, finds itself alone, removes itself and
            // adds the game, so the game is the only screen left.
            fixture.Frames(90);
            Game1 game = Assert.IsType<Game1>(fixture.Screens.GetScreens().Single());
            Assert.Equal("Meadow.xml", GameFixture.Field<string>(game, "levelString"));
            Assert.Equal(2, GameFixture.Field<System.Collections.Generic.List<Player>>(game, "players").Count);
        }
    }
}
