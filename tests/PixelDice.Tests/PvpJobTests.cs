using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using PixelDice.Database;
using PixelDice.StickerCollectionScreen;
using Microsoft.Xna.Framework;
using Spring.Comms;
using StandInServer;
using Xunit;
using static PixelDice.Tests.GameHarness;

namespace PixelDice.Tests
{
  public class PvpJobTests
  {
    // Boots the game to the world map, with the progress of a player who has played the given
    // number of levels in each area (and seen the first monster on the way, which the save checks),
    // set where the splash's load has put the save, before the menu is built.
    static void ToTheMap(Game1 game, params byte[] levels)
    {
      ToTheWorldMap(game, player =>
      {
        for (int a = 0; a < levels.Length; a++)
        {
          Player.CompletedLevelsPerArea[a] = levels[a];
          Player.UnlockedLevelsPerArea[a] = (byte)Math.Min(levels[a] + 1, 7);
        }
        Array.Fill(Player.TutorialsCompletedArray, true);
        player.MonstersSeenOrCaptured[1] = -1;
      });
    }

    // Another player's party in the hero party table, as the game uploads one: the trophy dice
    // share, then the hero.
    static void OpponentParty(Hero hero)
    {
      var stream = new MemoryStream();
      using (var writer = new BinaryWriter(new GZipStream(stream, CompressionMode.Compress)))
      {
        writer.Write(3);
        hero.SaveServer(writer);
      }
      string key = "";
      Assert.Equal(0, HeroPartyClient.PutIntoHeroPartyTable("rival", "Rival", hero.battledata.CurrentXPLevel, new List<MemoryStream> { stream }, ref key, "0,1_"));
    }

    // The arena icon of a signed-out player opens the sign-in choice; signed in to Google Play, the
    // arena opens the hunting grounds' lobby.
    static void ToTheLobby(Game1 game)
    {
      MapIconButton arena = Array.Find(game.worldmap.MapIcons, icon => icon.worldmapzone == WorldMapZone.Arena);
      GameHarness.Tap(game, arena.vLocation);
      GameHarness.Frames(game, 150);
      Assert.Equal(OverlayMode.SignInTypeSelection, Game1.overlaymode);
      // The first tap signs in to Google Play; the choice takes the ID at a tap once signed in.
      Vector3 offset = Field<Lerp_OffsetManager>(SignInController.mInstance, "lerp_game").Offset;
      Vector2 googlePlay = Field<GameObject>(SignInController.mInstance, "gamebutton").vLocation + new Vector2(offset.X, offset.Y);
      GameHarness.Tap(game, googlePlay);
      GameHarness.FramesUntil(game, () => game.localplayer.socialmanager.GetIsSignedIn(SocialType.GooglePlay));
      GameHarness.Tap(game, googlePlay);
      GameHarness.FramesUntil(game, () => SignInController.mInstance.GetPlayerID() != "NULL");
      GameHarness.Tap(game, Field<DiceSmasherCancelButton>(SignInController.mInstance, "cancelButton").BackButton.vLocation);
      GameHarness.Frames(game, 60);
      GameHarness.Tap(game, arena.vLocation);
      GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.HuntingGrounds && !Game1.screenfade.FadeActive);
      for (int i = 0; i < 20 && Game1.overlaymode == OverlayMode.HuntingGroundsIntro; i++)
      {
        GameHarness.Frames(game, 40);
        GameHarness.Tap(game, new Vector2(512, 384));
      }
      GameHarness.Frames(game, 60);
    }

    static FramedButton LobbyButton(Game1 game, ButtonResult result)
    {
      var select = Field<HuntingGrounds_RoundSelectMode>(Field<HuntingGroundsManager>(game, "huntinggroundsmanager"), "HuntingGroundSelect");
      return Array.Find(Field<FramedButton[]>(select.buttons, "buttons"), b => b.buttonresult == result);
    }

    // The lobby's start button opens the battle records, whose random-enemy button finds the other
    // player's party on the hero party table and starts the PVP battle against that hero.
    static void ToTheArenaBattle(Game1 game)
    {
      ToTheLobby(game);
      GameHarness.Tap(game, LobbyButton(game, ButtonResult.StartHuntingGroundsMode).vLocation);
      GameHarness.FramesUntil(game, () => HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattle && !Game1.screenfade.FadeActive);
      GameHarness.Tap(game, new Vector2(512, TableEntry_BattleResults.RandomEnemyButtonHeight));
      GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Game);
    }

    // With a trophy die and 500 coins (as a save holds them), the lobby's trophy rewards button
    // slides in the upgrade tree; the attack ladder's first rung, tapped, shows its buy button, which
    // buys the rung for the coins.
    [Fact]
    public void TheUpgradeTreeBuysTheFirstRungForCoins()
    {
      GameServer server;
      ServeTime();
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheMap(game, 7, 6);
        Player.TrophyDiceCount = 1;
        game.localplayer.Coins = 500;
        ToTheLobby(game);
        GameHarness.Tap(game, LobbyButton(game, ButtonResult.GoToTrophyRewards).vLocation);
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, PixelDice.PVP_UpgradeTree.UpgradeArrangement.Origin);
        GameHarness.Frames(game, 30);
        GameHarness.Tap(game, new Vector2(827, 580));
        Assert.Equal(1, Player.Progress_PVP_Tree_Ladder0);
        Assert.Equal(0, game.localplayer.Coins);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The lobby's leaderboards button slides in the rankings panel, and its back button slides the
    // lobby in again.
    [Fact]
    public void TheLeaderboardsPanelSlidesInFromTheLobbyAndBack()
    {
      GameServer server;
      ServeTime();
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheMap(game, 7, 6);
        ToTheLobby(game);
        HuntingGroundsManager lobby = Field<HuntingGroundsManager>(game, "huntinggroundsmanager");
        GameHarness.Tap(game, LobbyButton(game, ButtonResult.GoToLeaderboards).vLocation);
        GameHarness.Frames(game, 60);
        Assert.Equal(0f, lobby.lateralLerperToRewards.Value);
        GameHarness.Tap(game, Field<BackOKButton>(lobby.leaderboardviewmanager, "backOKButton").Back_OKButton.vLocation);
        GameHarness.Frames(game, 60);
        Assert.Equal(1024f, lobby.lateralLerperToRewards.Value);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The hunting grounds find the other player's party on the hero party table and start the PVP
    // battle against that hero. A won PVP battle leads from the results to the prize wheel: its button
    // stops the wheel, and leaving gives the prize (the gold won counted) and goes on to the hunting
    // grounds, or a respin to the wheel again. The player's hero is five levels above the other
    // player's with doubling attack dice (as a save holds them), so the battle is won.
    [Fact]
    public void APvpWinSpinsThePrizeWheel()
    {
      GameServer server;
      ServeTime();
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheMap(game, 7, 6);
        OpponentParty(game.localplayer.heroes[1]);
        BattleData hero = game.localplayer.heroes[0].battledata;
        hero.CurrentXPLevel = 5;
        hero.MaxHealth = hero.VerifyHP_T_XP(game.localplayer.heroes[0].herotype, true, -1);
        for (int i = 0; i < hero.ActiveDiceList.Length; i++)
        {
          if (hero.ActiveDiceList[i] == DiceType.Attack) hero.ActiveDiceList[i] = DiceType.AttackDiceTimestwo;
        }
        ToTheArenaBattle(game);
        Assert.True(Game1.PVP_Active);
        Assert.Equal("rival", PVP_GameManager.OpponentID);
        Assert.Equal(game.localplayer.heroes[1].TemplateCharacterArrayIndexID, PVP_GameManager.PVPOpponentHero.TemplateCharacterArrayIndexID);
        for (int i = 0; i < 20000 && Game1.gamestate != GameState.WheelOfFortune; i++)
        {
          Vector2 tap = new Vector2(512, 150);
          if (Game1.gamestate == GameState.Game && Game1.gameroundstate == GameRoundState.PlayerDiceRolling)
          {
            Dice rolling = Array.Find(Field<Dice[]>(game, "Gamedice"), d => d.rolling);
            tap = rolling != null ? rolling.vLocation + Field<Vector2>(game, "DiceHudTargetOffset") : game.CurrentAttackValue > 0 ? Field<GameObject>(game, "AttackButtonHighLight").vLocation : -Vector2.One;
          }
          if (tap.X >= 0) GameHarness.Tap(game, tap);
          GameHarness.Frames(game, 13);
        }
        Assert.False(Game1.LevelFailed);
        GameHarness.Frames(game, 400);
        int coins = game.localplayer.Coins;
        GameHarness.Tap(game, new Vector2(512, 650));
        object wheel = Field<object>(game, "wheeloffortune");
        GameHarness.FramesUntil(game, () => Field<bool>(wheel, "GameIsComplete"));
        object prize = Field<object>(wheel, "gamecompleteviewer");
        GameHarness.Tap(game, new Vector2(512, 384));
        GameHarness.FramesUntil(game, () => Field<bool>(prize, "Fading"));
        WheelOfFortune.WheelOutcome outcome = Field<WheelOfFortune.WheelOutcome>(prize, "resulttype");
        Assert.Equal(outcome == WheelOfFortune.WheelOutcome.ReSpin ? GameState.WheelOfFortuneSetUp : GameState.HuntingGroundsSetUp, Game1.nextgamestate);
        Assert.Equal(coins + (outcome == WheelOfFortune.WheelOutcome.Gold ? Field<int>(prize, "Gold") : 0), game.localplayer.Coins);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The daily dungeon icon opens the content hub; the event menu's play button spends one event
    // stamina and starts the Legend of Evil level.
    [Fact]
    public void TheContentHubStartsAnEventLevelForOneEventStamina()
    {
      GameServer server;
      ServeTime();
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheMap(game, 7, 4);
        MapIconButton hub = Array.Find(game.worldmap.MapIcons, icon => icon.worldmapzone == WorldMapZone.DailyDungeon);
        GameHarness.Tap(game, hub.vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.ContentHUB);
        GameHarness.Frames(game, 120);
        GameHarness.Tap(game, new Vector2(256, 350));
        GameHarness.Frames(game, 120);
        int stamina = game.localplayer.stats.GetEventStamina();
        object eventmenu = Field<object>(Field<object>(game, "newcontenthub"), "eventmain");
        GameHarness.Tap(game, Field<PixelDice.GenericUI.TextButton>(eventmenu, "playbuttom").vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Game);
        Assert.Equal(stamina - 1, game.localplayer.stats.GetEventStamina());
        Assert.True(GameFlags.InNetherRealmLegendOfEvil);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // With areas 0-4 played, the tower's map icon, its level button and the train shop's start lead
    // to the tower's intro, and a tap from there into the tower's first floor.
    [Fact]
    public void TheRiskyTowerIntroLeadsIntoTheTowersFirstFloor()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        Player.RiskyTowerRevealed = true;
        ToTheMap(game, 7, 7, 7, 7, 7);
        MapIconButton tower = Array.Find(game.worldmap.MapIcons, icon => icon.worldmapzone == WorldMapZone.RiskyTower);
        GameHarness.Tap(game, tower.vLocation);
        GameHarness.Frames(game, 120);
        GameHarness.Tap(game, game.submenubuttons.Find(b => b.buttonresult == ButtonResult.StartLevel).vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Shop && !Game1.screenfade.FadeActive);
        GameHarness.Frames(game, 60);
        FramedButton start = Field<FramedButton>(Field<object>(Field<ShopController>(game, "shopcontroller"), "StartButton"), "startbutton");
        GameHarness.Tap(game, start.vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.RiskyTowerIntro && !Game1.screenfade.FadeActive);
        GameHarness.Frames(game, 120);
        GameHarness.Tap(game, new Vector2(512, 384));
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Game);
        Assert.True(Game1.RiskyTowerActive);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The sticker button of an area's level select opens the sticker album; its back button returns
    // to the map.
    [Fact]
    public void TheStickerAlbumOpensAndGoesBackToTheMap()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        Player.RiskyTowerRevealed = true;
        ToTheMap(game, 7, 7, 7, 7, 7);
        MapIconButton tower = Array.Find(game.worldmap.MapIcons, icon => icon.worldmapzone == WorldMapZone.RiskyTower);
        GameHarness.Tap(game, tower.vLocation);
        GameHarness.Frames(game, 120);
        object stickers = Field<object>(typeof(CharacterSelect), "stickerviewbutton");
        GameHarness.Tap(game, Field<FramedButton>(stickers, "btn").vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.StickerViewer && !Game1.screenfade.FadeActive);
        GameHarness.Frames(game, 120);
        object album = Field<object>(Field<StickerCollectionManager>(game, "stickerviewer"), "stickercollectionmanager");
        GameHarness.Tap(game, Field<BackOKButton>(Field<object>(album, "backbutton"), "backbutton").Back_OKButton.vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeActive);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
  }
}
