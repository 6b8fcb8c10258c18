using Microsoft.Xna.Framework;
using SEngine.Localization;
using Spring.Comms;
using StandInServer;
using Xunit;

namespace PixelDice.Tests
{
  public class StartTests
  {
    // The game started as the README starts it runs its boot chain (assets, the splash's loads and the
    // server login, the preview), and taps on the touch panel skip the preview to the title screen,
    // leave the title screen for the world map and open the town. The language file gives each text its
    // key's name.
    [Fact]
    public void TheGameBootsAndTapsThroughTheTitleScreenToTheWorldMapAndTheTown()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        Vector2 centre = new Vector2(512, 384);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Preview && !Game1.screenfade.FadeActive);
        GameHarness.Tap(game, centre);
        Assert.Equal(GameState.MenuSetUp, Game1.nextgamestate);

        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeActive);
        Assert.Equal(MenuState.TitleScreen, Game1.menustate);
        Assert.Equal("TitleScreen_TapToPlay", Localization.GetText((int)StringID.TitleScreen_TapToPlay));
        GameHarness.Frames(game, 80);
        Assert.False(game.titlescreen.ScreenTrabsitionOffScreen);
        GameHarness.Tap(game, centre);
        Assert.True(game.titlescreen.ScreenTrabsitionOffScreen);

        GameHarness.FramesUntil(game, () => Game1.menustate == MenuState.Quests);
        Assert.True(WorldMap.ViewingMapNotQuests);
        Assert.True(SpringCommManager.Singleton.ConnectedToServer);

        // The town opens from the map once the first level is beaten: a tap on the map's arrow.
        Player.CompletedLevelsPerArea[0] = 1;
        game.ReenableAllThsSHitOnTheMenu(game.localplayer);
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, new Vector2(65, 520));
        GameHarness.Frames(game, 60);
        Assert.True(WorldMap.ViewingOverWorldTown);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
  }
}
