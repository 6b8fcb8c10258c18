using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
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
      Assert.Equal(0, HeroPartyClient.PutIntoHeroPartyTable("rival", "Rival of the Arena", hero.battledata.CurrentXPLevel, new List<MemoryStream> { stream }, ref key, "0,1_"));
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

    // The lobby's start button, once there (the PVP stamina back), opens the battle records table.
    static object ToTheRecordsTable(Game1 game)
    {
      GameHarness.FramesUntil(game, () => LobbyButton(game, ButtonResult.StartHuntingGroundsMode) != null);
      GameHarness.Frames(game, 60);
      GameHarness.Tap(game, LobbyButton(game, ButtonResult.StartHuntingGroundsMode).vLocation);
      GameHarness.FramesUntil(game, () => HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattle && !Game1.screenfade.FadeActive);
      return Field<object>(Field<BattleRecord_ViewManager>(Field<HuntingGroundsManager>(game, "huntinggroundsmanager"), "battleresults"), "BattleResultsTable");
    }

    // The lobby's start button opens the battle records, whose random-enemy button finds the other
    // player's party on the hero party table and starts the PVP battle against that hero.
    static void ToTheArenaBattle(Game1 game)
    {
      ToTheLobby(game);
      ToTheRecordsTable(game);
      GameHarness.Tap(game, new Vector2(512, TableEntry_BattleResults.RandomEnemyButtonHeight));
      GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Game);
    }

    // Plays the battle as a player does (each rolling die stopped, the attack button tapped while the
    // dice give an attack) and taps on through its results, until done.
    static void PlayTheBattle(Game1 game, Func<bool> done)
    {
      for (int i = 0; i < 20000 && !done(); i++)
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
    }

    // Taps through the trophy dice reveal's pages until the lobby is back and takes taps. The tap
    // stands where the new freezes page has its continue button (the left one), which passes that page.
    static void RevealToTheLobby(Game1 game)
    {
      for (int i = 0; i < 60 && HuntingGroundsManager.huntingGroundMode != HuntingGroundsMode.ModeSelect; i++)
      {
        GameHarness.Tap(game, new Vector2(304, 710));
        GameHarness.Frames(game, 20);
      }
      Assert.Equal(HuntingGroundsMode.ModeSelect, HuntingGroundsManager.huntingGroundMode);
      GameHarness.Frames(game, 60);
    }

    // Two battles of another player against the player's party (dice taken from him) are stored for
    // the player, who has played before and holds trophy dice (as a save holds them). Arriving from
    // the map, the lobby's trophy dice reveal downloads them and saves them with the player; the
    // battle records table shows them as revenge rows, and a row's revenge box fetches that player's
    // party and starts the battle against it for the dice he took, the record leaving the table. The
    // download empties the player's battle slot, so after the battle the avenged record stays gone.
    [Fact]
    public void TheBattleRecordsTableStartsARevengeBattle()
    {
      GameServer server;
      ServeTime();
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheMap(game, 7, 6);
        Hero rival = game.localplayer.heroes[1];
        OpponentParty(rival);
        Assert.Equal(0, PlayerDataClient.SaveLevelStatusToTable("rival", new[] { rival }));
        for (int stolen = 2; stolen < 4; stolen++)
        {
          var record = new PixelDice.PVP_Mode.PVPBattleRecord { opponentID = "rival", opponentDisplayName = "Rival", opponentHeroIndex = (byte)rival.TemplateCharacterArrayIndexID, trophyDiceStolen = stolen, hasLocalHeroLost = true };
          // The Google Play player of this machine, whose ID is its user name.
          Assert.Equal(0, PlayerDataClient.WriteBattleEntryToTable(Environment.UserName, record.ToMemoryStream()));
        }
        Player.Stat_AllTime_MultiplayerGamesPlayed = 1;
        Player.TrophyDiceCount = 5;
        ToTheLobby(game);
        RevealToTheLobby(game);
        // The records are saved with the player: the game's load of the saved records finds them.
        PixelDice.PVP_Mode.PVPBattleRecord_Manager.LoadlocalbattleRecords(game.localplayer);
        Assert.Equal(2, PixelDice.PVP_Mode.PVPBattleRecord_Manager.localbattlerecords.Count);
        object table = ToTheRecordsTable(game);
        Assert.Equal(2, Field<List<TableEntry_BattleResults>>(table, "tableentries").Count);
        // The first row's revenge box, the table's last column (the table is 800 wide, centred, its
        // rows 75 high from 250).
        GameHarness.Tap(game, new Vector2(862, 287));
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Game);
        Assert.True(PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle);
        Assert.Equal("rival", PVP_GameManager.OpponentID);
        Assert.Equal("Rival of the Arena", PVP_GameManager.OpponentDisplayName);
        Assert.Equal(rival.TemplateCharacterArrayIndexID, PVP_GameManager.PVPOpponentHero.TemplateCharacterArrayIndexID);
        // The revenge stake the battle shows: the 3 dice taken (the newest record, first) and 2 more.
        Assert.Equal(5, PVP_GameManager.OponentVulnerableDice + PVP_GameManager.InsuranceDogDiceCountForRevengeBattle);
        Assert.Single(PixelDice.PVP_Mode.PVPBattleRecord_Manager.localbattlerecords);
        // The player loses the battle (his heroes at 1 health); back in the lobby, the records table
        // holds the other record only: the first download emptied the player's battle slot.
        foreach (Hero hero in game.localplayer.heroes) hero.battledata.Health = 1;
        PlayTheBattle(game, () => Game1.gamestate == GameState.HuntingGrounds && HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen);
        RevealToTheLobby(game);
        var slot = new List<MemoryStream>();
        string version = "";
        Assert.Equal(0, PlayerDataClient.GetBattleEntryFromTable(Environment.UserName, ref slot, ref version));
        Assert.Empty(slot);
        game.localplayer.TimeSinceLastPVPBattle = game.localplayer.TimeSinceLastPVPBattle.AddMinutes(-GameBalanceStats.TimeForReturningFromPVPBattle);
        table = ToTheRecordsTable(game);
        Assert.Equal(2, Assert.Single(Field<List<TableEntry_BattleResults>>(table, "tableentries")).MasterPvPBattleRecord.trophyDiceStolen);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A battle that another player lost to the player's party is stored for the player as the
    // records keep dice the player won (dice taken below zero). The lobby's trophy dice reveal
    // downloads it, and the battle records table counts the 2 dice won.
    [Fact]
    public void TheBattleRecordsTableCountsTheDiceWonInRemoteBattles()
    {
      GameServer server;
      ServeTime();
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheMap(game, 7, 6);
        var record = new PixelDice.PVP_Mode.PVPBattleRecord { opponentID = "rival", opponentDisplayName = "Rival", opponentHeroIndex = (byte)game.localplayer.heroes[1].TemplateCharacterArrayIndexID, trophyDiceStolen = -2 };
        Assert.Equal(0, PlayerDataClient.WriteBattleEntryToTable(Environment.UserName, record.ToMemoryStream()));
        Player.Stat_AllTime_MultiplayerGamesPlayed = 1;
        Player.TrophyDiceCount = 5;
        ToTheLobby(game);
        RevealToTheLobby(game);
        ToTheRecordsTable(game);
        GameHarness.Frames(game, 2);
        object display = Field<object>(Field<BattleRecord_ViewManager>(Field<HuntingGroundsManager>(game, "huntinggroundsmanager"), "battleresults"), "PlayerTrophyProgress");
        Assert.Equal(2, Field<int>(display, "DiceGained"));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The player's party, uploaded with his first hero as the one he fights with, is uploaded again
    // with his second hero, of the same level: the party table keeps the player's row at that level.
    [Fact]
    public void ChangingToAHeroOfTheSameLevelKeepsThePlayerInThePartyTable()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        ToTheMap(game, 7, 6);
        Hero[] heroes = game.localplayer.heroes;
        heroes[1].IsUnlocked = true;
        heroes[1].battledata.CurrentXPLevel = heroes[0].battledata.CurrentXPLevel;
        PixelDice.PVP_Mode.PVP_NetworkEvents.AutoUploadParty(null, false, "me", "Me", game.localplayer, heroes[0].TemplateCharacterArrayIndexID);
        PixelDice.PVP_Mode.PVP_NetworkEvents.AutoUploadParty(null, false, "me", "Me", game.localplayer, heroes[1].TemplateCharacterArrayIndexID);
        int found = 1;
        HeroPartyClient.GetRandomValueAttributeFromHeroPartyTable(heroes[0].battledata.CurrentXPLevel, "me", ref found);
        Assert.Equal(0, found);
      }
      finally
      {
        PVP_GameManager.CurrentHeroIndex = 0;
        GameHarness.Stop(game, server);
      }
    }

    // A revenge battle's opponent whose party is only in the table of all heroes (the other
    // player's second hero there, as an upload with his first one locked gives it: each hero's
    // stream starts with its template index, the rations and the template-to-slot list go by
    // slot), read on a device whose decimal separator is a comma: that hero is read, and the
    // battle uses up a ration of its slot, 3 leaving 2. A party uploaded by a client of a newer
    // multiplayer version is not read with this version's format: the opponent is not its hero.
    [Fact]
    public void ARevengeOpponentIsReadByItsPartysVersionAndUsesUpARationOfItsSlot()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      CultureInfo culture = CultureInfo.CurrentCulture;
      float version = Game1.MultiPlayerVersionNumber;
      try
      {
        ToTheMap(game, 7, 6);
        Hero[] heroes = game.localplayer.heroes;
        Hero[] party = { heroes[0], heroes[2] };
        var streams = new List<MemoryStream>();
        foreach (Hero hero in party)
        {
          var stream = new MemoryStream();
          using (var writer = new BinaryWriter(new GZipStream(stream, CompressionMode.Compress)))
          {
            writer.Write(hero.TemplateCharacterArrayIndexID);
            hero.SaveServer(writer);
          }
          streams.Add(stream);
        }
        int template = party[1].TemplateCharacterArrayIndexID;
        string key = "";
        Assert.Equal(0, HeroPartyClient.PutAllHeroesIntoXTable("rival", "Rival", streams, ref key, "0,1_1,3_", party[0].TemplateCharacterArrayIndexID + ",0_" + template + ",1_"));
        Assert.Equal(0, PlayerDataClient.SaveLevelStatusToTable("rival", party));
        int found = 1, forceIndex = -1;
        HeroPartyPackage pack = HeroPartyClient.GetFromHeroPartyTableByIDAndHeroIndex("rival", template, ref found, ref forceIndex);
        Assert.Equal(0, found);
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        PVP_GameManager.serverheroparty.OnReceiveSucceed(pack, forceIndex);
        CultureInfo.CurrentCulture = culture;
        Assert.Equal(template, PVP_GameManager.PVPOpponentHero.TemplateCharacterArrayIndexID);
        FramesUntil(game, () => PVP_GameManager.serverheroparty.GetSelectedOpponentRationCount() == 2);

        // At level 1, apart from the party of all heroes, which reads as level 0.
        heroes[1].battledata.CurrentXPLevel = 1;
        Assert.Equal(0, PlayerDataClient.SaveLevelStatusToTable("rival", new[] { heroes[1] }));
        Game1.MultiPlayerVersionNumber = version + 0.1f;
        OpponentParty(heroes[1]);
        Game1.MultiPlayerVersionNumber = version;
        pack = HeroPartyClient.GetFromHeroPartyTableByIDAndHeroIndex("rival", heroes[1].TemplateCharacterArrayIndexID, ref found, ref forceIndex);
        Assert.Equal(0, found);
        PVP_GameManager.serverheroparty.OnReceiveSucceed(pack, forceIndex);
        Assert.NotEqual(heroes[1].TemplateCharacterArrayIndexID, PVP_GameManager.PVPOpponentHero.TemplateCharacterArrayIndexID);
      }
      finally
      {
        CultureInfo.CurrentCulture = culture;
        Game1.MultiPlayerVersionNumber = version;
        GameHarness.Stop(game, server);
      }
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

    // A wizard who has bought no rung of the upgrade tree's attack ladder, rolling a one in his own
    // turn, gets no upgrade's chance to roll it again.
    [Fact]
    public void AWizardWithoutTheAttackLadderGetsNoRerollOfAOne()
    {
      Player player = GameTests.NewPlayer();
      Game1 game = Keep(new Game1());
      game.localplayer = player;
      game.SelectedLocalPlayerID = Array.FindIndex(player.heroes, h => h.herotype == HeroType.Wizard);
      player.heroes[game.SelectedLocalPlayerID].battledata.IsTakingTurnNow = true;
      Game1.PlayerTakingTurn = true;
      AttackPowerCalculator.RiskyDiceRolled = 0;
      try
      {
        Assert.DoesNotContain(true, Enumerable.Range(0, 50).Select(i => PixelDice.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.ExtraReRollAOneCheck(game)));
      }
      finally
      {
        Game1.PlayerTakingTurn = false;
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
    // grounds, or a respin to the wheel again; there the trophy dice reveal plays out to the lobby,
    // ready for another battle. The player's hero is five levels above the other player's (as far as
    // the party search reaches) with doubling attack dice (as a save holds them), and holds out in the
    // battle with 1000 health, so the battle is won.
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
        hero.Health = hero.MaxHealth = 1000;
        Assert.Equal("rival", PVP_GameManager.OpponentID);
        Assert.Equal(game.localplayer.heroes[1].TemplateCharacterArrayIndexID, PVP_GameManager.PVPOpponentHero.TemplateCharacterArrayIndexID);
        PlayTheBattle(game, () => Game1.gamestate == GameState.WheelOfFortune);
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
        // A respin spins the wheel again until it gives its prize.
        while (outcome == WheelOfFortune.WheelOutcome.ReSpin)
        {
          GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.WheelOfFortune && Field<object>(game, "wheeloffortune") != wheel && !Game1.screenfade.FadeActive);
          wheel = Field<object>(game, "wheeloffortune");
          GameHarness.Frames(game, 400);
          GameHarness.Tap(game, new Vector2(512, 650));
          GameHarness.FramesUntil(game, () => Field<bool>(wheel, "GameIsComplete"));
          prize = Field<object>(wheel, "gamecompleteviewer");
          GameHarness.Tap(game, new Vector2(512, 384));
          GameHarness.FramesUntil(game, () => Field<bool>(prize, "Fading"));
          outcome = Field<WheelOfFortune.WheelOutcome>(prize, "resulttype");
        }
        // Back in the lobby, the trophy dice reveal reads the battle's result and offers more freezes,
        // which the player passes by its continue button; the lobby comes back, its start button once
        // the PVP stamina has come back (ten minutes after the battle).
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.HuntingGrounds && HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen);
        RevealToTheLobby(game);
        game.localplayer.TimeSinceLastPVPBattle = game.localplayer.TimeSinceLastPVPBattle.AddMinutes(-GameBalanceStats.TimeForReturningFromPVPBattle);
        ToTheRecordsTable(game);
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

    // With areas 0-4 played and a second hero, the tower's map icon, its level button and the train
    // shop's start lead to the tower's intro, and a tap from there into the tower's first floor: its
    // store, five rooms (the monsters worn down to 1 health, the hero kept at 1000 health, which none
    // of their blows takes at once) and the treasure room, whose machine gives a sticker. In the next
    // room (its monsters left as they come) the hero, worn down to 1 health, falls: the floor's
    // results, then the continue screen, whose continue sends the second hero into that room; when he
    // falls too, its one button stops, the floor reward screen records that room, and a tap goes on
    // to the album, which takes in the tower's sticker.
    [Fact]
    public void TheRiskyTowersFirstFloorLeadsThroughItsTreasureRoomToTheContinueScreenAndTheFloorReward()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        Player.RiskyTowerRevealed = true;
        ToTheMap(game, 7, 7, 7, 7, 7);
        game.localplayer.heroes[1].IsUnlocked = true;
        IntoTheTower(game);
        Assert.True(Game1.RiskyTowerActive);

        Hero first = game.localplayer.heroes[0];
        HashSet<GameRoundState> rounds = new HashSet<GameRoundState>();
        BattleJobTests.Play(game, () =>
        {
          if (Game1.CurrentRoom == 6)
          {
            return true;
          }
          rounds.Add(Game1.gameroundstate);
          Array.ForEach(game.monsters, m => m.battledata.Health = Math.Min(m.battledata.Health, 1));
          first.battledata.Health = first.battledata.MaxHealth = 1000;
          return false;
        });
        Assert.Contains(GameRoundState.TreasureRoom, rounds);
        int sticker = Assert.Single(StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower);

        FallInTheTower(game);
        int room = Game1.CurrentRoom;
        GameHarness.Tap(game, Array.Find(ContinueScreenButtons(game), b => b.buttonresult == ButtonResult.PurchaseScreeb_Confirm).vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Game);
        Assert.Equal((1, room), (game.SelectedLocalPlayerID, Game1.CurrentRoom));
        FallInTheTower(game);
        FramedButton[] buttons = ContinueScreenButtons(game);
        GameHarness.Tap(game, Assert.Single(buttons, b => b.vLocation.X > 0).vLocation);
        GameHarness.FramesUntil(game, () => !Field<bool>(Field<object>(game, "riskytowerresultsmanager"), "ModeIsShowingContinueScreen") && !Game1.screenfade.FadeActive);
        Assert.Equal(room, game.localplayer.HighestLevelReachedInRiskyTower);
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, new Vector2(512, 384));
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.StickerViewer && StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count == 0);
        Assert.Equal(1, game.localplayer.MonsterStickersCollected[sticker]);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A player whose best tower floor is the twentieth enters the tower with his one hero, who falls
    // in its first room: the continue screen's one button stops, and the floor reward screen keeps
    // his best floor.
    [Fact]
    public void AFallBelowThePlayersBestTowerFloorKeepsHisBestFloor()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        Player.RiskyTowerRevealed = true;
        ToTheMap(game, 7, 7, 7, 7, 7);
        game.localplayer.HighestLevelReachedInRiskyTower = 20;
        IntoTheTower(game);
        FallInTheTower(game);
        GameHarness.Tap(game, Assert.Single(ContinueScreenButtons(game), b => b.vLocation.X > 0).vLocation);
        GameHarness.FramesUntil(game, () => !Field<bool>(Field<object>(game, "riskytowerresultsmanager"), "ModeIsShowingContinueScreen") && !Game1.screenfade.FadeActive);
        Assert.Equal(20, game.localplayer.HighestLevelReachedInRiskyTower);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The tower's map icon and its start button, through its first floor's shop and the tower's intro,
    // into the first room's fight.
    static void IntoTheTower(Game1 game)
    {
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
    }

    // The hero in the tower, worn down to 1 health (kept there) until he falls, declines the phoenix
    // and confirms his death: the floor's results lead to the continue screen.
    static void FallInTheTower(Game1 game)
    {
      Hero hero = game.localplayer.heroes[game.SelectedLocalPlayerID];
      BattleJobTests.Play(game, () => (hero.battledata.Health = Math.Min(hero.battledata.Health, 1)) < 1 && Game1.gameroundstate == GameRoundState.PhoenixUp);
      object popup = Field<object>(game, "pheonixUpPopUp");
      GameHarness.Frames(game, 120);
      GameHarness.Tap(game, Field<FramedButton[]>(popup, "framedbuttons")[0].vLocation);
      GameHarness.Frames(game, 120);
      GameHarness.Tap(game, Field<FramedButton[]>(Field<object>(popup, "phoenixUpConfirmDaath"), "framedbuttons")[1].vLocation);
      Assert.Contains(GameState.Results, BattleJobTests.Play(game, () => Game1.gamestate == GameState.RiskyTowerRewardScreen && !Game1.screenfade.FadeActive));
    }

    // The continue screen's buttons, once slid in.
    static FramedButton[] ContinueScreenButtons(Game1 game)
    {
      GameHarness.Frames(game, 120);
      return Field<FramedButton[]>(Field<object>(Field<object>(Field<object>(game, "riskytowerresultsmanager"), "continuescreen"), "confirmcancelbuttons"), "fbuttons");
    }

    // The sticker button of an area's level select opens the sticker album. The player holds one
    // sticker of each of a first-tier set's five monsters (the set the album shows in the middle):
    // the set is complete, and a tap on it, its trade button and the two confirmations trade it up,
    // taking the five stickers; the three spinners stop on a tap each and the OK button opens the
    // album again, which takes in the new stickers, all of the next tier. Its back button returns to
    // the map.
    [Fact]
    public void TheStickerAlbumTradesUpACompleteSetAndGoesBackToTheMap()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        Player.RiskyTowerRevealed = true;
        ToTheMap(game, 7, 7, 7, 7, 7);
        for (int id = 20; id < 25; id++)
        {
          game.localplayer.MonsterStickersCollected[id] = 1;
        }
        MapIconButton tower = Array.Find(game.worldmap.MapIcons, icon => icon.worldmapzone == WorldMapZone.RiskyTower);
        GameHarness.Tap(game, tower.vLocation);
        GameHarness.Frames(game, 120);
        object stickers = Field<object>(typeof(CharacterSelect), "stickerviewbutton");
        GameHarness.Tap(game, Field<FramedButton>(stickers, "btn").vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.StickerViewer && !Game1.screenfade.FadeActive);
        GameHarness.Frames(game, 120);
        object album = Field<object>(Field<StickerCollectionManager>(game, "stickerviewer"), "stickercollectionmanager");
        rev_StickerSetFrame set = Field<rev_StickerSetFrame[,]>(album, "stickerset_frames")[0, 4];
        Assert.True(set.stickerset.SetIsComplete);
        GameHarness.Tap(game, Game1.TranslateLocationToWorldOffsetandScale(set.vLocation));
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, Field<FramedButton>(Field<object>(album, "trade_in_Button"), "TradeInButton").vLocation);
        GameHarness.Frames(game, 60);
        object trade = Field<object>(Field<object>(album, "tradeupcontroller"), "infoBox");
        for (int step = 0; step < 2; step++)
        {
          GameHarness.Tap(game, Array.Find(Field<FramedButton[]>(Field<object>(trade, "confiamcancelbtns"), "fbuttons"), b => b.buttonresult == ButtonResult.PurchaseScreeb_Confirm).vLocation);
          GameHarness.Frames(game, 60);
        }
        List<int> given = new List<int>(StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower);
        Assert.All(Enumerable.Range(20, 5), id => Assert.Equal(0, game.localplayer.MonsterStickersCollected[id]));
        Assert.NotEmpty(given);
        Assert.All(given, id => Assert.Equal(1, MonsterData.monstersdataobjects[id].StickerSetteir));
        for (int spin = 0; spin < 3; spin++)
        {
          GameHarness.Tap(game, new Vector2(512, 384));
          GameHarness.Frames(game, 30);
        }
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, Field<OKButton>(Field<object>(trade, "newstickers"), "okbutton").BackButton.vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.StickerViewer && StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower.Count == 0 && !rev_NewStickersController.StickerRevalActive);
        Assert.All(given, id => Assert.True(game.localplayer.MonsterStickersCollected[id] > 0));
        GameHarness.Frames(game, 120);
        album = Field<object>(Field<StickerCollectionManager>(game, "stickerviewer"), "stickercollectionmanager");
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
