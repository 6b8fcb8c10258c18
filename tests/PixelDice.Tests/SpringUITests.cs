using System.Reflection;
using Microsoft.Xna.Framework;
using SEngine.Localization;
using Spring.UI;
using Spring.UI.Localization;
using StandInServer;
using Xunit;

namespace PixelDice.Tests
{
  // The game's own PixelDice.StringID would hide the panels' text keys here.
  using StringID = Spring.UI.Localization.StringID;

  public class SpringUITests
  {
    // The social panels as the game runs them: the splash's asset load has set the UI up with the
    // game's category and sheet, and the player's font load has handed it the font; opened from the world
    // map as its More button does (with DebugFlags.UseSpringUI on), the game builds the panels for the
    // player and updates and draws them while a page opens, and their back arrow closes them to the map.
    [Fact]
    public void ThePanelsOpenFromTheMapAndTheirBackArrowClosesThemToIt()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.ToTheWorldMap(game);
        Assert.Equal(new[] { SpringUI_Category.LEADERBOARD }, SpringUI_Info.AvailableButtonsList);
        Assert.Same(AssetContainer.SocialUI, Spring.UI.AssetContainer.SocialSprite);
        Assert.Same(AssetContainer.springFont, Spring.UI.AssetContainer.Font);

        Game1.nextgamestate = GameState.SpringUISetUp;
        Game1.screenfade.BeginFade(true);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.SpringUI && !Game1.screenfade.FadeActive);
        SpringUI_Main.Instance.ChangeState(SubPanelState.CLOUD_SAVE);
        GameHarness.Frames(game, 60);
        Assert.NotEqual(GameState.MenuSetUp, Game1.nextgamestate);

        GameHarness.Tap(game, new Vector2(36, 40));
        Assert.Equal(GameState.MenuSetUp, Game1.nextgamestate);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Menu && Game1.menustate == MenuState.Quests && !Game1.screenfade.FadeActive);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A new bottom padding laid out again (as a rotation does) ends both panels at the padding's top,
    // each centred on its new height rather than the one it had before.
    [Fact]
    public void PanelsLaidOutAgainEndAtTheNewBottomPadding()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.ToTheWorldMap(game);
        Game1.nextgamestate = GameState.SpringUISetUp;
        Game1.screenfade.BeginFade(true);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.SpringUI && !Game1.screenfade.FadeActive);
        SpringUI_Main.Instance.SetPadding(Padding.BOTTOM, 100);
        SpringUI_Main.Instance.SetPositionsOnRotate();
        var mainPanel = GameHarness.Field<Spring.UI.Panel.PanelBase>(GameHarness.Field<object>(SpringUI_Main.Instance, "MainPanelManager"), "mainPanelManager");
        var subPanel = GameHarness.Field<Spring.UI.Panel.PanelBase>(SpringUI_Main.Instance, "SubPanelManager");
        Assert.Equal(SEngine.Sengine.ReferenceScreenRes.Y - 100, mainPanel.GetPanelEndY());
        Assert.Equal(SEngine.Sengine.ReferenceScreenRes.Y - 100, subPanel.GetPanelEndY());
      }
      finally
      {
        SpringUI_Main.Instance.SetPadding(Padding.BOTTOM, 0);
        GameHarness.Stop(game, server);
      }
    }

    // Signed in, the friend code page's Add button slides in the add screen, and the heading drawn shows
    // the add screen's title.
    [Fact]
    public void TheFriendCodePageHeadingShowsTheAddScreenTitle()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.ToTheWorldMap(game);
        game.localplayer.socialmanager.SignInTo(Spring.Comms.SocialType.GooglePlay);
        Game1.nextgamestate = GameState.SpringUISetUp;
        Game1.screenfade.BeginFade(true);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.SpringUI && !Game1.screenfade.FadeActive);
        SpringUI_Main.Instance.ChangeState(SubPanelState.FRIEND_CODE);
        GameHarness.Frames(game, 60);
        object subPanel = GameHarness.Field<object>(SpringUI_Main.Instance, "SubPanelManager");
        object page = GameHarness.Field<object>(subPanel, "friendCodeManager");
        GameHarness.Tap(game, GameHarness.Field<Spring.UI.ButtonNew.newButtonBase>(page, "addButton").Location);

        var header = (Spring.UI.Panel.Header.PanelHeader)typeof(Spring.UI.Panel.PanelBase).GetField("header", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(subPanel);
        Assert.Equal(TextDB.GetText(StringID.AddFriendFromCode).ToUpper(), header.GetPanelHeaderText().ToUpper());
        Assert.Equal(header.GetPanelHeaderText(), GameHarness.Field<string>(GameHarness.Field<object>(header, "headerFrame"), "Text"));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A cell of the plain image type holds its image as a toggling one does: it takes a frame and a
    // rotation.
    [Fact]
    public void AnImageCellTakesAFrameAndARotation()
    {
      var info = new Spring.UI.Cell.CellInfo(new System.Collections.Generic.List<Rectangle> { new Rectangle(0, 0, 8, 8) }, null,
        Spring.UI.Cell.TextJustification.Centre, 1, Spring.UI.Cell.CellType.Image);
      var cell = new Spring.UI.Cell.CellEntity(info, false, 0, 0, new Spring.UI.Colour.TableColourData(Vector3.One, Vector3.One, Vector3.One, Vector3.One), new Rectangle(0, 0, 1, 1));
      cell.ToggleImage(0);
      cell.SetPositionsOnRotate(new Vector2(100, 40), Vector2.Zero);
    }

    // A right-justified text cell draws its text: the batch that draws the cell (as a table's draw
    // does, with the game's font) takes its background and a sprite for each letter.
    [Fact]
    public void ARightJustifiedCellDrawsItsText()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Preview);
        var cell = new Spring.UI.Cell.CellEntity(new Spring.UI.Cell.CellInfo("Name", Spring.UI.Cell.TextJustification.Right), false, 0, 0,
          new Spring.UI.Colour.TableColourData(Vector3.One, Vector3.One, Vector3.One, Vector3.One), new Rectangle(0, 0, 1, 1));
        cell.SetPositionsOnRotate(new Vector2(400, 40), new Vector2(512, 384));
        var device = game.GraphicsDevice;
        using var sheet = new Microsoft.Xna.Framework.Graphics.Texture2D(device, 1, 1);
        using var batch = new Microsoft.Xna.Framework.Graphics.SpriteBatch(device);
        batch.Begin();
        cell.DrawCell(Vector2.Zero, sheet, AssetContainer.springFont, batch);
        long before = device.Metrics.SpriteCount;
        batch.End();
        Assert.Equal(1 + "Name".Length, device.Metrics.SpriteCount - before);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The panels read every label through TextDB in the language last handed to SpringUI_Main: each
    // key has a text in each language's table, whichever of its names the table fills it under, and
    // a language with no table of its own reads English.
    [Fact]
    public void PanelTextFollowsTheLanguageSwitch()
    {
      var tables = new[] { Language.English, Language.French, Language.Japanese, Language.Spanish, Language.Russian, Language.German,
        Language.Italian, Language.Chinese_Simplified, Language.Chinese_Traditional, Language.Korean, Language.Portuguese, Language.Vietnamese };
      foreach (var language in tables)
      {
        SpringUI_Main.Instance.SetLanguage(language);
        for (int id = 0; id < (int)StringID.Count; id++)
        {
          Assert.True(TextDB.GetText((StringID)id) != null, language + ": " + (StringID)id);
        }
      }

      SpringUI_Main.Instance.SetLanguage(Language.German);
      Assert.Equal("Abbrechen", TextDB.GetText(StringID.Cancel));
      SpringUI_Main.Instance.SetLanguage(Language.Hindi);
      Assert.Equal("Cancel", TextDB.GetText(StringID.Cancel));
      Assert.Equal("Save to cloud", TextDB.GetText(StringID.CloudSaveSave));
      Assert.Equal("Sign In", TextDB.GetText(StringID.SignInHeader));
    }
  }
}
