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
    // leave the title screen for the world map (GameHarness.ToTheWorldMap) and open the town. The
    // language file gives each text its key's name.
    [Fact]
    public void TheGameBootsAndTapsThroughTheTitleScreenToTheWorldMapAndTheTown()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.ToTheWorldMap(game);
        Assert.Equal("TitleScreen_TapToPlay", Localization.GetText((int)StringID.TitleScreen_TapToPlay));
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
