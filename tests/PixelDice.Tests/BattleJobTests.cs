using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using StandInServer;
using Xunit;
using static PixelDice.Tests.GameHarness;

namespace PixelDice.Tests
{
  public class BattleJobTests
  {
    // A point of the dungeon (monsters, chests) where the screen shows it.
    static Vector2 OnScreen(Vector2 world)
    {
      return Game1.TranslateLocationToWorldOffsetandCustomScale(world, Game1.WorldOriginandScale.Z);
    }

    static Game1 ToTheWorldMap(out GameServer server)
    {
      Game1 game = GameHarness.Start(out server);
      GameHarness.ToTheWorldMap(game);
      return game;
    }

    // The first area's icon on the map, then its level's button.
    static void TapLevel(Game1 game, int level)
    {
      GameHarness.Tap(game, game.worldmap.MapIcons.First(icon => icon.worldmapzone == WorldMapZone.NearbyVillage).vLocation);
      GameHarness.Frames(game, 60);
      GameHarness.Tap(game, game.submenubuttons.First(b => b.buttonresult == ButtonResult.StartLevel && Field<int>(b, "LevelIndex") == level).vLocation);
    }

    // A player's taps, one every 15 frames, as the screen asks: in the dungeon the monster the
    // tutorial points at, the rolling dice, the attack button once they stand, a chest (in the tower
    // the sticker machine), the tower's store (its first item, then its OK and leave button), the
    // capture dice game's button; elsewhere a tap on no button, which turns a tutorial's or a results
    // screen's page. Returns the screens met.
    internal static HashSet<GameState> Play(Game1 game, Func<bool> until)
    {
      HashSet<GameState> met = new HashSet<GameState>();
      for (int frame = 0; frame < 20000 && !until(); frame++)
      {
        game.RunOneFrame();
        met.Add(Game1.gamestate);
        if (frame % 15 != 0)
        {
          continue;
        }
        Vector2 tap = new Vector2(512, 150);
        if (Game1.gamestate == GameState.QuestResults)
        {
          // The next button, or a completed quest's confirm button over it.
          object results = Field<object>(Field<object>(game, "questresultsscreen"), "questresults_updatemanager");
          object next = Field<bool>(results, "WaitingForAutoNewQuests") ? Field<object>(Field<object>(results, "questcompleteoverlay"), "ConfirmQuestCompleteButton") : Field<object>(results, "NextButton");
          tap = Field<FramedButton>(next, "Back_OKButton").vLocation;
        }
        else if (Game1.gamestate == GameState.Game)
        {
          Dice rolling = Game1.gameroundstate == GameRoundState.PlayerDiceRolling ? Field<Dice[]>(game, "Gamedice").FirstOrDefault(d => d.rolling) : null;
          object store = Game1.gameroundstate == GameRoundState.StoryRoom && Game1.RiskyTowerActive ? Field<object>(Field<object>(game, "storymanager"), "riskytowerstore") : null;
          if (GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame)
          {
            CaptureDiceManager dice = Field<MonsterCaptureGame>(game.gameOverlaycontroller, "monstercapturegame").capturedicemanager;
            tap = Field<MonsterCapture_ButtonManager>(dice, "capturebutton").Button.vLocation;
          }
          else if (store != null && !Field<bool>(store, "StoreIsComplete"))
          {
            FramedButton ok = Field<FramedButton>(store, "okbutton");
            tap = ok != null ? ok.vLocation : Field<PixelDice.RiskyTower.RiskyTowerItemButton[]>(Field<object>(store, "buttonmanager"), "buttons")[0].vLocation;
          }
          else if (Game1.tutorialmode == ActiveTutorialMode.SelectTheEnemy)
          {
            SmartObject monster = game.monsters.First(m => !m.Dead);
            tap = OnScreen(monster.vLocation - new Vector2(0, monster.HeadHeight * monster.scale * 0.5f * Game1.ScreenRatioUpwardsMultiplier.Y));
          }
          else if (Game1.gameroundstate == GameRoundState.PlayerDiceRolling && rolling != null)
          {
            tap = rolling.vLocation + Field<Vector2>(game, "DiceHudTargetOffset");
          }
          else if (Game1.gameroundstate == GameRoundState.PlayerDiceRolling)
          {
            tap = Field<GameObject>(game, "AttackButtonHighLight").vLocation;
          }
          else if (Game1.gameroundstate == GameRoundState.TreasureRoom && Game1.RiskyTowerActive)
          {
            StickerDispenser machine = Field<StickerDispenser>(Field<TreasureRoom>(game, "treasureroom").riskyTowerTreasureRoom, "stickerdispenser");
            tap = OnScreen(machine.vLocation - machine.scale * new Vector2(0, machine.DrawRect.Height * 0.5f));
          }
          else if (Game1.gameroundstate == GameRoundState.TreasureRoom)
          {
            TreasureChest chest = Field<TreasureChest[]>(Field<TreasureRoom>(game, "treasureroom"), "treasurechests")[0];
            tap = OnScreen(chest.vLocation - chest.scale * new Vector2(0, chest.DrawRect.Height * 0.5f));
          }
        }
        GameHarness.Tap(game, tap);
      }
      Assert.True(until());
      return met;
    }

    // A new player's first level, as its tutorial asks for the taps (stop the dice, pick the enemy,
    // attack), through its rooms, the boss, the treasure chest and the story room to the results,
    // which give the level, XP and the chest's coins, and the reveal of the monsters of the hero's new
    // XP level; back on the map the tutorial goes on to the town, and the save holds the win.
    [Fact]
    public void ANewPlayersFirstLevelIsWonThroughItsTutorialAndItsResultsLeadBackToTheMap()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        Hero hero = game.localplayer.heroes[0];
        TapLevel(game, 1);
        List<int> revealed = null;
        HashSet<GameState> met = Play(game, () =>
        {
          if (Game1.gamestate == GameState.MonsterRevealed && revealed == null)
          {
            revealed = new List<int>(PixelDice.Pokemans_revealScreen.RevalScreenController.MonsterIDentifiers);
          }
          return Game1.gamestate == GameState.Menu && Player.LevelsPlayed == 1;
        });

        Assert.Subset(met, new HashSet<GameState> { GameState.Game, GameState.Results, GameState.MonsterRevealed });
        Assert.DoesNotContain(GameState.Shop, met);
        Assert.True(hero.battledata.Health > 0 && game.localplayer.Coins > 0);
        Assert.Equal((1, 2), (Player.CompletedLevelsPerArea[0], Player.UnlockedLevelsPerArea[0]));
        Assert.Equal(ActiveTutorialMode.Menu_TownRevealGoBackToMap, Game1.tutorialmode);
        // Finishing a level alone gives more XP than XP level 1 takes: the reveal showed that level's monsters.
        Assert.Equal(1, hero.battledata.CurrentXPLevel);
        Assert.NotEmpty(revealed);
        Assert.Equal(MonsterData.GetMonstersForNewXPLevelReached(1), revealed);
        // The won level is in the save (which a player who has won one and not seen monster 1 never writes).
        Player saved = new Player();
        SaveLoad.LoadScores(saved, 0, false);
        Assert.Equal((1, 1), (Player.CompletedLevelsPerArea[0], saved.heroes[0].battledata.CurrentXPLevel));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // In the first level's story room a tap while a line is still typing shows the whole line, and a
    // second tap right after it does not turn the line away unread.
    [Fact]
    public void AQuickSecondTapInTheStoryRoomLeavesTheLineItFinishedOnScreen()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        TapLevel(game, 1);
        Func<TutorialBox> box = () => Field<TutorialBox>(Field<object>(game, "storymanager"), "tutbox");
        Play(game, () => Game1.gameroundstate == GameRoundState.StoryRoom && box() != null && Field<float>(box(), "timer") > TutorialBox.tapDelay && !box().paragraph.ParagraphIsComplete);
        int line = Field<int>(Field<object>(game, "storymanager"), "EventID");
        GameHarness.Tap(game, new Vector2(512, 150));
        GameHarness.Tap(game, new Vector2(512, 150));

        Assert.True(box().paragraph.ParagraphIsComplete);
        Assert.Equal(line, Field<int>(Field<object>(game, "storymanager"), "EventID"));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A player who has beaten the first six levels, or as many as given (as the save holds it), at a
    // level's train shop, or the screen given.
    static object ToTheShop(Game1 game, int level, int beaten = 6, GameState screen = GameState.Shop)
    {
      Player.CompletedLevelsPerArea[0] = (byte)beaten;
      Player.UnlockedLevelsPerArea[0] = (byte)(beaten + 1);
      Player.LevelsPlayed = beaten;
      Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.TownRevealInMenu)] = true;
      game.ReenableAllThsSHitOnTheMenu(game.localplayer);
      TapLevel(game, level);
      GameHarness.FramesUntil(game, () => Game1.gamestate == screen && !Game1.screenfade.FadeActive);
      GameHarness.Frames(game, 60);
      return Field<object>(game, "shopcontroller");
    }

    static void StartFromTheShop(Game1 game, object shop)
    {
      GameHarness.Tap(game, Field<FramedButton>(Field<object>(shop, "StartButton"), "startbutton").vLocation);
      GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Game && (Game1.gameroundstate == GameRoundState.PlayerDiceRolling || Game1.tutorialmode != ActiveTutorialMode.None));
    }

    // The next level starts through the train shop: its shopkeeper sells a phoenix up for coins and
    // its start button begins the level.
    [Fact]
    public void ALaterLevelStartsFromTheTrainShopAfterAPurchaseWithCoins()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        game.localplayer.Coins = 1000;
        object shop = ToTheShop(game, 7);
        Shop_ItemIconButton phoenixUp = Field<Shop_ItemIconButton[]>(Field<object>(shop, "shopsystem"), "ShopButtons").First(b => b.ButtonType == ShopButtonType.PheonixUp);
        int cost = PurchaseInformation.GetItemCost(game.localplayer, game, ShopButtonType.PheonixUp);
        GameHarness.Tap(game, phoenixUp.vLocation);
        // The purchase panel's confirm button, tapped while the panel slides in.
        for (int i = 0; i < 40 && Player.ShopItems_PhoenixUpItemsStored == 0; i++)
        {
          GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.5f + 88, 680));
        }
        Assert.Equal((1000 - cost, 1), (game.localplayer.Coins, Player.ShopItems_PhoenixUpItemsStored));

        GameHarness.Frames(game, 60);
        StartFromTheShop(game, shop);
        Assert.Equal(7, Game1.ActiveevelNow);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // Replaying a beaten level (no free phoenix there), the hero, worn down to 1 health (kept there),
    // falls to the monsters' attack; the phoenix is declined and the death confirmed: the results count a loss and
    // lead back to the map with the progress as it was.
    [Fact]
    public void AHeroKilledByTheMonstersLosesTheLevelOnceThePhoenixIsDeclined()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        StartFromTheShop(game, ToTheShop(game, 6));
        Hero hero = game.localplayer.heroes[0];
        Play(game, () => (hero.battledata.Health = Math.Min(hero.battledata.Health, 1)) < 1 && Game1.gameroundstate == GameRoundState.PhoenixUp);
        object popup = Field<object>(game, "pheonixUpPopUp");
        GameHarness.Frames(game, 120);
        GameHarness.Tap(game, Field<FramedButton[]>(popup, "framedbuttons")[0].vLocation);
        GameHarness.Frames(game, 120);
        GameHarness.Tap(game, Field<FramedButton[]>(Field<object>(popup, "phoenixUpConfirmDaath"), "framedbuttons")[1].vLocation);
        Play(game, () => Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeActive);

        Assert.Equal((true, 1, 6, 6), (Game1.LevelFailed, game.localplayer.Stat_TimesDied, Player.LevelsPlayed, (int)Player.CompletedLevelsPerArea[0]));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // On a level not beaten yet the phoenix is free: the hero, worn down to 1 health (kept there)
    // until he falls, is given a phoenix with the phoenix tutorial (its introduction, as he has not
    // seen it yet) and its OK button revives him.
    [Fact]
    public void AHeroKilledOnANewLevelIsRevivedByAFreePhoenix()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        StartFromTheShop(game, ToTheShop(game, 7));
        Hero hero = game.localplayer.heroes[0];
        Play(game, () => (hero.battledata.Health = Math.Min(hero.battledata.Health, 1)) < 1 && Game1.gameroundstate == GameRoundState.PhoenixUp);
        GameHarness.Frames(game, 120);
        Assert.Equal(TransitionalText.PhoenixUpIntroTutorial, Field<PhoenixUpTutorialSystem>(Field<object>(game, "pheonixUpPopUp"), "phoenixtutorial").TextBoxString);
        GameHarness.Tap(game, Field<FramedButton[]>(Field<object>(game, "pheonixUpPopUp"), "framedbuttons")[0].vLocation);
        GameHarness.FramesUntil(game, () => Game1.gameroundstate != GameRoundState.PhoenixUp);

        Assert.True(hero.battledata.Health > 0 && Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.InGame_PhoenixTutorial)]);
        Assert.Equal((0, 0), (Player.ShopItems_PhoenixUpItemsStored, game.localplayer.Stat_TimesDied));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A hero with a caught monster and an empty party slot, on the way to a level, gets the tip
    // screen in place of the train shop; its OK button takes him to the monster select.
    [Fact]
    public void TheTipScreenSendsAHeroWithACaughtMonsterToHisEmptyPartySlot()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        Assert.True(game.localplayer.heroes[0].TryToAddNewMonsterToBackUpMonsters(5, new List<Vector3>(), new List<int>()));
        ToTheShop(game, 7, 6, GameState.TipMode);
        object buttons = Field<object>(Field<object>(game, "tipscreencontroller"), "confirmcancelbuttons");
        GameHarness.Tap(game, Array.Find(Field<FramedButton[]>(buttons, "fbuttons"), b => b.buttonresult == ButtonResult.PurchaseScreeb_Confirm).vLocation);
        GameHarness.Frames(game, 60);

        Assert.Equal((GameState.Menu, CharacterSlectScreenMode.MonsterSelect), (Game1.gamestate, CharacterSelect.characterSelectScreenMode));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The second level of a player who has beaten the first teaches the capture: its tutorial has the
    // first room's monsters caught, and the results put the caught monster in the hero's backup.
    [Fact]
    public void TheSecondLevelsTutorialCapturesAMonsterForTheHero()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        StartFromTheShop(game, ToTheShop(game, 2, 1));
        HashSet<ActiveTutorialMode> steps = new HashSet<ActiveTutorialMode>();
        HashSet<GameRoundState> rounds = new HashSet<GameRoundState>();
        Play(game, () =>
        {
          steps.Add(Game1.tutorialmode);
          rounds.Add(Game1.gameroundstate);
          return Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeActive;
        });

        Assert.Subset(steps, new HashSet<ActiveTutorialMode> { ActiveTutorialMode.CaptureMonsters, ActiveTutorialMode.CaptureMonsters2 });
        Assert.Contains(GameRoundState.MonsterCaptured, rounds);
        Assert.Single(game.localplayer.heroes[0].PetMonsters, p => p.MonsterID > -1);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A player past the second area's first level (so capture dice are on), whose hero is at XP level 40
    // (every monster meets him) with 20 capture dice built, replays a level, the hero kept at full
    // health: the last monster of a room, if it has capture dice, is left the health his attack deals
    // (the others are worn down to 1 health), so the attack catches it, and the capture dice game runs:
    // the hero's dice beat its defence and the monster is captured.
    [Fact]
    public void AMonsterWithCaptureDiceIsCaughtThroughTheCaptureDiceGame()
    {
      GameServer server;
      Game1 game = GameHarness.Start(out server);
      try
      {
        GameHarness.ToTheWorldMap(game, player =>
        {
          Player.CompletedLevelsPerArea[0] = 7;
          Player.UnlockedLevelsPerArea[0] = 7;
          Player.CompletedLevelsPerArea[1] = 1;
          Player.UnlockedLevelsPerArea[1] = 2;
          Array.Fill(Player.TutorialsCompletedArray, true);
          player.heroes[0].battledata.CurrentXPLevel = 40;
          player.heroes[0].battledata.CaptureDice = 20;
        });
        Hero hero = game.localplayer.heroes[0];
        StartFromTheShop(game, ToTheShop(game, 6));
        int caught = -1;
        bool diceGame = false;
        Play(game, () =>
        {
          hero.battledata.Health = hero.battledata.MaxHealth;
          diceGame |= GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.CaptureMonsterGame;
          SmartObject[] alive = Array.FindAll(game.monsters, m => m.battledata.Health > 0);
          Array.ForEach(alive, m => m.battledata.Health = alive.Length > 1 || m.battledata.CaptureDice == 0 || !m.CanBeCaught ? Math.Min(m.battledata.Health, 1) : m.battledata.Health);
          if (alive.Length == 1 && alive[0].battledata.CaptureDice > 0 && alive[0].CanBeCaught && game.CurrentAttackValue > 0 && Game1.gameroundstate == GameRoundState.PlayerDiceRolling && !Field<Dice[]>(game, "Gamedice").Any(d => d.rolling))
          {
            alive[0].battledata.Health = game.CurrentAttackValue;
            caught = ((Monster)alive[0]).TemplateCharacterArrayIndexID;
          }
          return Game1.gameroundstate == GameRoundState.MonsterCaptured;
        });

        Assert.True(diceGame && !CaptureDiceManager.PlayerLostCaptureGameGame);
        Assert.Equal(1, Field<int[]>(game, "MonstersCapturedThisRound_Temp")[caught]);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The fifth level of a player who has beaten four (the menu's tutorials done) teaches the poison
    // dice: four boxes as the monsters roll, each closed by a tap once read, and the fight goes on
    // with the health bars shown.
    [Fact]
    public void TheFifthLevelsTutorialExplainsThePoisonDice()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        Array.Fill(Player.TutorialsCompletedArray, true);
        StartFromTheShop(game, ToTheShop(game, 5, 4));
        List<ActiveTutorialMode> steps = new List<ActiveTutorialMode>();
        Play(game, () =>
        {
          if (!steps.Contains(Game1.tutorialmode)) steps.Add(Game1.tutorialmode);
          return steps.Contains(ActiveTutorialMode.PoisonDice04) && Game1.tutorialmode == ActiveTutorialMode.None;
        });

        Assert.Equal(new[] { ActiveTutorialMode.None, ActiveTutorialMode.PoisonDice01, ActiveTutorialMode.PoisonDice02, ActiveTutorialMode.PoisonDice03, ActiveTutorialMode.PoisonDice04 }, steps);
        Assert.Equal(GameState.Game, Game1.gamestate);
        Assert.True(Hero.DrawHudBarForHero && Monster.DrawHealthBarsForMonsters);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A player far enough for the quests (four levels open in the third area, the architect's office
    // built, the quest house at level 3) with 49 levels played and the pause menu's speed-up on wins a
    // level (the monsters worn down to 1 health, the hero kept at full health): the quest results
    // come first, then the results, then the reveal of the wizard, whom the fiftieth level unlocks.
    [Fact]
    public void AWonLevelLeadsThroughTheQuestResultsAndTheResultsToTheRevealOfANewHero()
    {
      GameServer server;
      Game1 game = ToTheWorldMap(out server);
      try
      {
        Player.CompletedLevelsPerArea[1] = 7;
        Player.UnlockedLevelsPerArea[1] = 7;
        Player.UnlockedLevelsPerArea[2] = 4;
        Player.BuildingConstructionLevel[PixelDice.Overworld.BuildingRevealManager.GetPieceTypeToInt(PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] = 1;
        Player.BuildingConstructionLevel[PixelDice.Overworld.BuildingRevealManager.GetPieceTypeToInt(PixelDice.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse)] = 3;
        object shop = ToTheShop(game, 6);
        Player.LevelsPlayed = 49;
        PauseScreen.pauseMenuSpeedUpPressed = true;
        StartFromTheShop(game, shop);
        Hero hero = game.localplayer.heroes[0];
        HashSet<GameState> met = Play(game, () =>
        {
          Array.ForEach(game.monsters, m => m.battledata.Health = Math.Min(m.battledata.Health, 1));
          hero.battledata.Health = hero.battledata.MaxHealth;
          return Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeActive;
        });

        Assert.Subset(met, new HashSet<GameState> { GameState.QuestResults, GameState.Results, GameState.HeroRevaled });
        Assert.Equal(new[] { 1 }, PixelDice.Pokemans_revealScreen.NewHeroRevealed.heroIndexesToBeUnlocked);
        Assert.Equal(50, Player.LevelsPlayed);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
  }
}
