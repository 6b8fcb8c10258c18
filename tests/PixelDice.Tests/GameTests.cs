/*
 * Exercises the save, dice, damage, quest and shop code directly, with no frame loop and no taps.
 * Most tests build their state through NewPlayer, which resets the statics through
 * GameHarness.ResetGameState, seeds the random source and hands a fresh Player to the sign-in
 * controller. Much of what the tests set and check is static (area progress, quest slots, trophy
 * dice, stored shop items), so a test that skips NewPlayer sees what the previous one left. The
 * save tests go through SaveLoad into the isolated store and the Android backup file, both under
 * the data folder the module initializer picks. The one-glyph Font lets text code measure without
 * a graphics device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Quests;
using PixelDice.Quests.QuestResultsScreen;
using Xunit;

namespace PixelDice.Tests
{
  public class GameTests
  {
    // The test run keeps its saves (isolated storage, the Android backup folder) in a data folder of
    // its own, so that it never writes over the game's saves in the user's data folder.
    [ModuleInitializer]
    internal static void UseOwnDataFolder()
    {
      // Runs once, before any test of the assembly.
      string folder = Directory.CreateTempSubdirectory("PixelDice.Tests").FullName;
      // On Linux, .NET resolves LocalApplicationData from XDG_DATA_HOME, which is how
      // AndroidBackup's path lands inside this folder.
      Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
      // Deleted recursively, with every save the run wrote, when the process exits.
      AppDomain.CurrentDomain.ProcessExit += (sender, args) => Directory.Delete(folder, true);
    }

    // The game's font is a content file that only loads with a graphics device; the text code
    // measures with it and draws nothing here.
    static readonly SpriteFont Font = new SpriteFont(null, new List<Rectangle> { new Rectangle(0, 0, 4, 6) },
      new List<Rectangle> { Rectangle.Empty }, new List<char> { '*' }, 6, 1, new List<Vector3> { new Vector3(0, 4, 0) }, '*');

    // As the start does it: what other tests leave set taken back, the host activity, the random source and
    // metrics ID, the player's static tables reset, then the player that the sign-in controller holds.
    internal static Player NewPlayer()
    {
      // ResetGameState replaces SignInController.mInstance, so it has to run before the new player
      // is handed to the controller in the last step.
      GameHarness.ResetGameState();
      Game.Activity = new Activity1();
      // Seed 1 makes every roll a test triggers through Game1.Rnd repeat from run to run.
      Game1.Rnd = new Random(1);
      Player.Metrics_UID = UniqueIdentifier.GenerateUniqueIdentifier();
      Player.SetUpPlayerArray();
      Player.ResetStaticVariablesToDefaults(null);
      Player player = new Player();
      SignInController.mInstance.localplayer = player;
      return player;
    }

    static byte[] AndroidBackup()
    {
      // Read whole, so that two saves can be compared byte for byte.
      return File.ReadAllBytes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "PixelDice", "app_TDDSaveData", "AndroidSave.txt"));
    }

    [Fact]
    public void TheSaveReadsBackAsItWasWritten()
    {
      // The values span the player's own fields and static ones (CompletedLevelsPerArea,
      // TrophyDiceCount, the quest progress), so the check covers both kinds the save writes.
      Player saved = NewPlayer();
      saved.Coins = 1234;
      saved.UncutDiceCount = 55;
      saved.heroes[2].battledata.CurrentXPLevel = 7;
      Player.CompletedLevelsPerArea[3] = 4;
      Player.TrophyDiceCount = 31;
      QuestManager.Quest2_ObjectiveProgressValue = 9;
      SaveLoad.SaveThisPlayer(saved, 0);

      Player loaded = NewPlayer();
      // Cleared by hand, so the 9 checked below can only have come from the file.
      QuestManager.Quest2_ObjectiveProgressValue = 0;
      SaveLoad.LoadScores(loaded, 0, false);
      Assert.Equal((1234, 55, 7), (loaded.Coins, loaded.UncutDiceCount, loaded.heroes[2].battledata.CurrentXPLevel));
      Assert.Equal((4, 31, 9), (Player.CompletedLevelsPerArea[3], Player.TrophyDiceCount, QuestManager.Quest2_ObjectiveProgressValue));
      // Saved and read again, the loaded player gives the same file: every section read what it wrote
      // (a new player's empty pet slots hold monster 0's health, which the load sets to 0).
      SaveLoad.SaveThisPlayer(loaded, 0);
      // A second round trip: the bytes written from the loaded player must equal those written
      // after loading them once more.
      byte[] written = AndroidBackup();
      Player reloaded = NewPlayer();
      SaveLoad.LoadScores(reloaded, 0, false);
      SaveLoad.SaveThisPlayer(reloaded, 0);
      Assert.Equal(written, AndroidBackup());
    }

    [Fact]
    public void AnUnreadPlayerIsNotSavedAndADamagedSaveLoadsFromTheAndroidBackup()
    {
      // First a real save holding 1234 coins; then a player that was never loaded saves over slot
      // 0. Had that second save replaced the backup, the coins read below would be the unread
      // player's and not 1234.
      Player saved = NewPlayer();
      saved.Coins = 1234;
      SaveLoad.SaveThisPlayer(saved, 0);
      Player unread = NewPlayer();
      Player.CompletedLevelsPerArea[0] = 1;
      SaveLoad.SaveThisPlayer(unread, 0);
      // The isolated-store save is overwritten with ten bytes that are no valid save, so the load
      // has to turn to the Android backup.
      using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
      using (Stream file = store.OpenFile("highscore", FileMode.Create))
      {
        file.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
      }

      Player loaded = NewPlayer();
      SaveLoad.LoadScores(loaded, 0, false);
      Assert.Equal(1234, loaded.Coins);
    }

    static Dice StoppedDie(DiceType type, int face)
    {
      // The lowest and highest face are both the face wanted, and the roll result and rolling flag
      // are set as a finished roll leaves them, so the scoring reads a stopped die.
      Dice die = new Dice(Game1.Rnd, face, face, type, Element_Or_AttackType.Neutral);
      die.RollResult = face;
      die.rolling = false;
      return die;
    }

    [Fact]
    public void DiceRollTheirTypesFacesAndMatchingFacesAndMultipliersRaiseTheScore()
    {
      // With seed 3 and 300 rolls each, every face of a type's range must appear and no other,
      // whatever range the constructor is given: Attack_GreaterThanTwo built with 1 to 6 must give
      // just 3, 4, 5 and 6, which is Enumerable.Range(3, 4).
      Game1.Rnd = new Random(3);
      foreach (var (type, low, high) in new[] { (DiceType.Attack, 1, 6), (DiceType.Attack_GreaterThanTwo, 3, 6),
        (DiceType.Health_GreaterThanOne, 2, 6), (DiceType.Attack_Multiplier1_3, 1, 3) })
      {
        var faces = new SortedSet<int>();
        for (int i = 0; i < 300; i++)
        {
          faces.Add(new Dice(Game1.Rnd, 1, 6, type, Element_Or_AttackType.Neutral).RollResult);
        }
        Assert.Equal(Enumerable.Range(low, high - low + 1), faces);
      }

      GameHarness.ResetGameState();
      // Kept by GameHarness, so it is never finalized while later games run.
      Game1 game = GameHarness.Keep(new Game1());
      // Gamedice is private, so the four stopped dice are put in by reflection: two attack 4s, a
      // times-two 3 and a multiplier showing 2.
      typeof(Game1).GetField("Gamedice", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, new[] {
        StoppedDie(DiceType.Attack, 4), StoppedDie(DiceType.Attack, 4), StoppedDie(DiceType.AttackDiceTimestwo, 3), StoppedDie(DiceType.Attack_Multiplier1_3, 2) });
      DicePointsType bonus = DicePointsType.SingleMultiplier;
      // The two attack 4s score 12 and turn the bonus from SingleMultiplier to Double.
      game.DiceRollComplete_CalculateResults(1, ref bonus, out int pair, true, false, false, false, DiceType.Attack);
      Assert.Equal((12, DicePointsType.Double), (pair, bonus));
      // The times-two die's 3 scores 6.
      game.DiceRollComplete_CalculateResults(2, ref bonus, out int timesTwo, true, false, false, false, DiceType.AttackDiceTimestwo);
      Assert.Equal(6, timesTwo);
      int poison = 0, health = 0, vampire = 0;
      // The asserted 24 is the pair's 12 times the multiplier die's face of 2.
      game.CheckDiceJustRolledAgaianstExistingMultipliers(1, ref pair, ref poison, ref health, ref vampire);
      Assert.Equal(24, pair);
    }

    [Fact]
    public void AnAttacksDamageFollowsTheElementsAndComesOffTheTargetsHealth()
    {
      Player player = NewPlayer();
      Hero attacker = player.heroes[0], target = player.heroes[1];
      attacker.battledata.ElementType = Element_Or_AttackType.Fire;
      // Against a base of 24, a fire attacker deals 48 to forest, 12 to water and 24 to neutral.
      foreach (var (element, damage) in new[] { (Element_Or_AttackType.Forest, 48), (Element_Or_AttackType.Water, 12), (Element_Or_AttackType.Neutral, 24) })
      {
        target.battledata.ElementType = element;
        // Both elements are set and the modifier is computed anew for each target, so no
        // conversion reads the previous target's element.
        ItemEffectsCalculator.SetAttackerElement(attacker);
        ItemEffectsCalculator.SetDefenderEnemyElement(target);
        ItemEffectsCalculator.GetTotalPercentModifier();
        Assert.Equal(damage, ItemEffectsCalculator.ConvertAttackPointsToValueWithItems(24));
      }

      target.battledata.Health = 100;
      // 100 − 48 = 52: the attack comes off Health, while the 30 of poison damage leaves Health
      // unchanged by this call.
      target.TakeDamage(48, DicePointsType.Attack);
      target.TakeDamage(30, DicePointsType.Poison);
      Assert.Equal(52, target.battledata.Health);
    }

    [Fact]
    public void ALevelsEndAdvancesTheQuestsItsBattleMet()
    {
      Player player = NewPlayer();
      // The architects' office, and a quest house at level 3, both read by the quest code; no
      // quest level is set.
      Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_ArchitectsOffice)] = 1;
      Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_QuestHouse)] = 3;
      QuestManager.Quest1_Level = QuestManager.Quest2_Level = QuestManager.Quest3_Level = -1;
      // Quest 1 wants a level beaten with no damage to the hero, quest 2 is one beaten level short
      // of its 3, and quest 3 has 1 of its 5 doubles.
      QuestManager.Quest1_ObjectiveType = (int)QuestObjecteType.BeatLevelWithNoDamageForHero;
      QuestManager.Quest1_ObjectiveTargetValue = 2;
      QuestManager.Quest1_ObjectiveProgressValue = 0;
      QuestManager.Quest2_ObjectiveType = (int)QuestObjecteType.BeatLevel;
      QuestManager.Quest2_ObjectiveTargetValue = 3;
      QuestManager.Quest2_ObjectiveProgressValue = 2;
      QuestManager.Quest3_ObjectiveType = (int)QuestObjecteType.RollThisManyDoubles;
      QuestManager.Quest3_ObjectiveTargetValue = 5;
      QuestManager.Quest3_ObjectiveProgressValue = 1;

      // A fresh tracker, reset, then two doubles rolled during the level.
      Game1.QuestTracker = new QuestTrackintVessel();
      Game1.QuestTracker.Reset();
      Game1.QuestTracker.questtracker.DoubeRolled();
      Game1.QuestTracker.questtracker.DoubeRolled();
      // One point below full health, so the hero has taken damage and quest 1 stays at 0.
      player.heroes[0].battledata.Health = player.heroes[0].battledata.MaxHealth - 1;
      // The level's end check, then the results screen built as the game builds it after a level,
      // with the one-glyph Font; the progress is checked after both.
      Game1.QuestTracker.questtracker.LevelIsOverCheckQuests(player, 0);
      new QuestResultsScreenManager(Font, player, 0);

      // Quest 2 reaches 3 (2 plus one beaten level) and quest 3 reaches 3 (1 plus two doubles).
      Assert.Equal((0, 3, 3), (QuestManager.Quest1_ObjectiveProgressValue, QuestManager.Quest2_ObjectiveProgressValue, QuestManager.Quest3_ObjectiveProgressValue));
    }

    [Fact]
    public void TheTrainShopRefusesAPurchaseThePlayerCannotAfford()
    {
      Player player = NewPlayer();
      Game1 game = GameHarness.Keep(new Game1());
      // No sound effects are loaded here: the player has them muted.
      Game1.SFXVolume = 0;
      // A store overlay with its viewer closed, and the train shop's inventory, both of which the
      // purchase view reads.
      Game1.iapoverlay = new IAP_OverLayController();
      IAP_OverLayController.IAPViewerActive = false;
      ShopController.shopinventorystatus = new ShopInventoryStatus();
      // The price comes from the game, so the loop checks one coin short and then exactly enough.
      int cost = PurchaseInformation.GetItemCost(player, game, ShopButtonType.PheonixUp);
      foreach (int coins in new[] { cost - 1, cost })
      {
        player.Coins = coins;
        PurchaseInformation panel = new PurchaseInformation();
        panel.BringOnNewPurchasInfo(ShopButtonType.PheonixUp, player, game);
        // Taps on the confirm button while it slides in, as long as the panel stays.
        bool closed = false;
        for (int frame = 0; frame < 100 && !closed; frame++)
        {
          // Each frame lasts 0.05 seconds and touches the confirm button's spot once; closed turns
          // true when the panel goes.
          closed = panel.UpdatePurchaseInformation(0.05f, new[] { new Vector2(Game1.ReferenceScreenRes.X * 0.5f + 88f, 680) }, true, player, true, Font, out bool help);
        }
        if (coins < cost)
        {
          // One coin short: the panel stays, the coins and stored items are untouched, and the
          // store overlay opens instead.
          Assert.Equal((false, coins, 0, true), (closed, player.Coins, Player.ShopItems_PhoenixUpItemsStored, IAP_OverLayController.IAPViewerActive));
        }
      }
      // Exactly enough: the whole cost is paid, leaving 0 coins, and one item is stored.
      Assert.Equal((0, 1), (player.Coins, Player.ShopItems_PhoenixUpItemsStored));
    }
  }
}
