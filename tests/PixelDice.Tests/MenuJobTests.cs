/*
 * Drives the menus through the harness. Boot starts a game with its own GameServer and taps to the
 * world map, running the progress action on the save's player on the way. Each test then taps
 * where the screens draw their parts and checks the statics the menus switch (Game1.overlaymode,
 * the character select's mode) and the player's counts. Positions are read from private fields
 * with Field at the moment of the tap, so they follow each screen's slide. Helpers build on one
 * another: OpenHero comes before OpenDiceSelect and PutInParty, and Caught before PutInParty. Each
 * booted game is stopped in finally, even after a failed check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using Microsoft.Xna.Framework;
using PixelDice.AutoHint;
using PixelDice.WeeklyMonsters;
using StandInServer;
using Xunit;
using static PixelDice.Tests.GameHarness;

namespace PixelDice.Tests
{
  // The menu's sub-screens and overlays, each reached from the world map as a player reaches it, with
  // the progress a save holds set where the splash's load has put the save, before the menu is built.
  public class MenuJobTests
  {
    /// <summary>
    /// Start resets the statics and empties the saves before the boot, so the progress the action
    /// sets is the only progress the menu sees.
    /// </summary>
    static Game1 Boot(out GameServer server, Action<Player> progress)
    {
      Game1 game = GameHarness.Start(out server);
      GameHarness.ToTheWorldMap(game, progress);
      return game;
    }

    // Every level of the first areas beaten, the next area opened, the menu tutorials done.
    static void Played(int areas)
    {
      // Areas count from 0: Played(2) gives areas 0 and 1 seven completed levels of eight
      // unlocked, and opens level 1 of area 2. These are static tables, set without the player the
      // action receives.
      for (int a = 0; a < areas; a++)
      {
        Player.CompletedLevelsPerArea[a] = 7;
        Player.UnlockedLevelsPerArea[a] = 8;
      }
      Player.UnlockedLevelsPerArea[areas] = 1;
      Array.Fill(Player.TutorialsCompletedArray, true);
    }

    /// <summary>
    /// GameHarness.Tap takes two frames, press and release; the extra frames (90 unless given) let
    /// the slide or fade the tap started finish before the next read.
    /// </summary>
    static void Tap(Game1 game, Vector2 at, int frames = 90)
    {
      GameHarness.Tap(game, at);
      GameHarness.Frames(game, frames);
    }

    static void Tap(Game1 game, FramedButton button, int frames = 90)
    {
      Tap(game, button.vLocation, frames);
    }

    static CharacterSelect Select(Game1 game)
    {
      // The character select sits in a private field of the game and is read anew at each call.
      return Field<Character_MonsterSelectSceen>(game, "character_monsterSelectScreen").characterselect;
    }

    // The status bar's hero portrait: the selected hero focused in the level select.
    static void OpenHero(Game1 game)
    {
      Tap(game, new Vector2(100, 40));
      // Checked at once, so a portrait that has moved from (100, 40) fails here rather than in a
      // later step.
      Assert.Equal(CharacterSlectScreenMode.HeroSelect, CharacterSelect.characterSelectScreenMode);
    }

    // A monster caught in a level, as the results screen adds it to the hero's backup slots.
    static void Caught(Player player, int monster)
    {
      // Empty position and id lists are passed. The result is asserted, so a monster that could
      // not be added stops the test here rather than at a later tap.
      Assert.True(player.heroes[0].TryToAddNewMonsterToBackUpMonsters(monster, new List<Vector3>(), new List<int>()));
    }

    // The hero's first backup monster put into the first party slot, as ChooseAPartyMonster does.
    static void PutInParty(Game1 game)
    {
      CharacterSelect select = Select(game);
      // Icon 1 of the fixed row is the first party slot (icon 0 is the hero); tapping it switches
      // to monster select.
      Tap(game, select.CharacterSelectIconsNOTGRID[1].vLocation);
      Assert.Equal(CharacterSlectScreenMode.MonsterSelect, CharacterSelect.characterSelectScreenMode);
      // Grid icon 0 is the first backup monster; the swap panel's first button then assigns it,
      // with 120 frames for the panel to go.
      Tap(game, select.CharacterSelectGridIcons[0].vLocation);
      Tap(game, Field<FramedButton[]>(CharacterSelect.monsterSwapButtons, "framedbuttons")[0], 120);
    }

    // The dice select of the hero's dice bar: its first die tapped.
    static Dice[] OpenDiceSelect(Game1 game)
    {
      Customization_DiceOverlayController hud = CharacterSelect.customizationController.diceHUDcontroller;
      // The dice bar draws its dice shifted by the HUD's offset, so the tap adds that offset to
      // the die's own location.
      Tap(game, hud.HudDiceSetForCustomization.DiceList[0].vLocation + hud.diceoffsetmanager.Offset);
      Assert.Equal(CustomizationMode.DiceSelect, CharacterSelect.customizationController.customizationMode);
      // The hero's backup dice, whose locations TapBackUpDie needs next.
      return CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter;
    }

    static void TapBackUpDie(Game1 game, Dice[] backup, int slot)
    {
      // Backup dice are drawn shifted by the select screen's static offset, which is added the
      // same way.
      Tap(game, backup[slot].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset);
    }

    [Fact]
    public void TheMonsterpediaSelectsASeenMonsterAndTurnsThePage()
    {
      GameServer server;
      // MonstersSeenOrCaptured[3] = 2 puts monster 3 into the pedia, in cell [3, 0].
      Game1 game = Boot(out server, player => { Played(1); player.MonstersSeenOrCaptured[3] = 2; });
      try
      {
        // Framed button 1 on the world map opens the monsterpedia; button 0, tapped below, brings
        // the quests menu back.
        Tap(game, game.framedbuttons[1]);
        MonsterPedia pedia = Field<MonsterPedia>(game, "monsterpedia");
        MonsterPediaMonster seen = pedia.pediamonsters[3, 0];
        Assert.Equal(3, seen.MonsterArrayID);
        // A cell is tapped 40 to the right of its location and 240 down, as the fusion test taps
        // its cells too.
        Tap(game, seen.vLocation + new Vector2(40, 240));
        Assert.Equal(3, pedia.SelectedMonsterID);

        // The pedia's button array can hold null entries, so the next-page button is found by its
        // result.
        FramedButton next = Field<FramedButton[]>(Field<object>(pedia, "monsterpediaButtons"), "MonsterpediaButtons").First(b => b != null && b.buttonresult == ButtonResult.MonsterPedia_NextPage);
        Tap(game, next, 120);
        Assert.Equal(1, pedia.CurrentMonsterPage);
        // Page 1 starts at monster 40: the first page's forty cells hold monsters 0 to 39.
        Assert.Equal(40, pedia.pediamonsters[0, 0].MonsterArrayID);

        Tap(game, game.framedbuttons[0]);
        Assert.Equal(MenuState.Quests, Game1.menustate);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // In the seen filter the first page's last cell passes two unseen monsters to show the next seen
    // one; the next page starts after it. The filter's right arrow sits under the status bar, whose
    // inventory opens with it and is closed again.
    [Fact]
    public void TheMonsterpediasSeenFilterStartsTheNextPageAfterTheLastMonsterShown()
    {
      GameServer server;
      // Monsters 0 to 79 are set to -1 except 39 and 40, which are set to -2; those two are the
      // unseen ones the filter passes.
      Game1 game = Boot(out server, player => { Played(1); for (int i = 0; i < 80; i++) player.MonstersSeenOrCaptured[i] = i == 39 || i == 40 ? -2 : -1; });
      try
      {
        Tap(game, game.framedbuttons[1]);
        MonsterPedia pedia = Field<MonsterPedia>(game, "monsterpedia");
        // The filter's right arrow is entry 1 of the tri-button; 240 frames let the filtered page
        // build.
        Tap(game, Field<UIObject[]>(Field<TweakButton>(Field<object>(pedia, "tweakbutton"), "TweakMode"), "mTriButton")[1].vLocation, 240);
        // Inventory button 0 closes the inventory that the same tap opened.
        Tap(game, Field<FramedButton[]>(Field<object>(Field<InventoryViewer>(game, "inventoryviewer"), "invButtons"), "inventorybuttons")[0]);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
        Assert.Equal(MonsterPediaPageType.SeenMonsters, pedia.monsterpediapageType);
        // Cells hold monsters 0 to 38 in order, so the fortieth cell, [7, 4], shows the first
        // monster after 38 that the filter keeps: 41.
        Assert.Equal(41, pedia.pediamonsters[7, 4].MonsterArrayID);

        FramedButton next = Field<FramedButton[]>(Field<object>(pedia, "monsterpediaButtons"), "MonsterpediaButtons").First(b => b != null && b.buttonresult == ButtonResult.MonsterPedia_NextPage);
        Tap(game, next, 120);
        Assert.Equal(1, pedia.CurrentMonsterPage);
        // The next page starts at 42, the monster after 41, and not at 40.
        Assert.Equal(42, pedia.pediamonsters[0, 0].MonsterArrayID);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The filter arrows of a sliding screen (the items screen's) take its offset: the frame's touch
    // array they are handed keeps its positions for the checks after them.
    [Fact]
    public void AFilterArrowWithAnOffsetLeavesTheFramesTouchesWhereTheyWere()
    {
      // Built alone, with no game, from a location and the second vector its constructor takes.
      TweakButton filter = new TweakButton(new Vector2(512f, 50f), new Vector2(420f, 4f));
      // One finger at (100, 300); the other two sit off the screen at (-1000, -1000).
      Vector2[] touches = { new Vector2(100, 300), new Vector2(-1000, -1000), new Vector2(-1000, -1000) };
      // Vector2 is a struct, so the clone holds copies of the positions that nothing done to
      // touches can change.
      Vector2[] before = (Vector2[])touches.Clone();
      filter.UpdateOption(0.016f, touches, new Vector2(24, 0));
      // A second call on the same array: an offset added in place would show here twice over.
      filter.UpdateOption(0.016f, touches, new Vector2(24, 0));
      Assert.Equal(before, touches);
    }

    [Fact]
    public void ACaughtMonsterIsPutIntoTheHerosPartyAndOKLeavesTheCustomisation()
    {
      GameServer server;
      Game1 game = Boot(out server, player => { Played(2); Caught(player, 5); });
      try
      {
        OpenHero(game);
        PutInParty(game);
        // Party slot 0 holds index 0 of the hero's pet monsters, the monster Caught added; -1
        // marks an empty slot.
        Assert.Equal(0, game.localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters[0]);
        Assert.Equal(CharacterSelectIconType.MonsterSlotActiveFull, Select(game).CharacterSelectIconsNOTGRID[1].IconType);

        // The customisation's OK button is static; 120 frames let the screen slide back to the
        // level select.
        Tap(game, CharacterSelect_Customization_OKButton.OKButton, 120);
        Assert.Equal(CharacterSlectScreenMode.LevelSelect, CharacterSelect.characterSelectScreenMode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The party monster's unassign button, offered when it is selected on the grid again, empties
    // its own slot and leaves the hero's icon before it.
    [Fact]
    public void UnassigningAPartyMonsterEmptiesItsSlotAndKeepsTheHerosIcon()
    {
      GameServer server;
      Game1 game = Boot(out server, player => { Played(2); Caught(player, 5); });
      try
      {
        OpenHero(game);
        PutInParty(game);
        CharacterSelect select = Select(game);
        // Icon 0 of the fixed row is the hero's before the unassign, and must still be the hero's
        // after it.
        Assert.Equal(CharacterSelectIconType.Hero, select.CharacterSelectIconsNOTGRID[0].IconType);
        // Selecting the party monster on the grid again offers unassign on the same swap button
        // that assigned it.
        Tap(game, select.CharacterSelectGridIcons[0].vLocation);
        Tap(game, Field<FramedButton[]>(CharacterSelect.monsterSwapButtons, "framedbuttons")[0], 120);
        Assert.Equal(-1, game.localplayer.heroes[0].PetMonstersAssignToParty_IndexFromPetMonsters[0]);
        Assert.Equal(CharacterSelectIconType.Hero, select.CharacterSelectIconsNOTGRID[0].IconType);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheDiceShopSellsTheNextDiePlansForCoins()
    {
      GameServer server;
      // Level 10 and 5000 coins: the plans for the second dice slot are offered, and the player
      // can pay for them.
      Game1 game = Boot(out server, player => { Played(2); player.heroes[0].battledata.CurrentXPLevel = 10; player.Coins = 5000; });
      try
      {
        OpenHero(game);
        Dice[] backup = OpenDiceSelect(game);
        // The test taps backup die 1 and reads status slot 1; the object is held so its status can
        // be read again after the purchase.
        DiceStatusObject slot = game.localplayer.heroes[0].battledata.sDiceStatus[1];
        Assert.Equal(DiceStatus.PlansAvailableTobuy, slot.dicestatus);
        TapBackUpDie(game, backup, 1);
        Assert.Equal(OverlayMode.DiceShop, Game1.overlaymode);

        FramedButton[] buttons = Field<FramedButton[]>(Field<object>(Field<DiceShopController>(game, "Diceshopcontroller"), "disceshopbuttons"), "DiceShopButtonSet");
        Tap(game, buttons.First(b => b.buttonresult == ButtonResult.DiceShop_BuyRecipe));
        Assert.Equal(DiceStatus.Unlocked_PlansPurchased, slot.dicestatus);
        // The gold price is taken from the game's cost table for slot 1 and that die's type, so
        // the check follows any change to the table.
        Assert.Equal(5000 - ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(1, backup[1].dicetype), game.localplayer.Coins);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The wizard's second primary slot opens at level 5 (GameBalancing_HeroUpgradeUnlocks); its info
    // button shows that level, not the backup slots' 4 nor the first slot's.
    [Fact]
    public void APrimarySlotsInfoButtonShowsThatSlotsUnlockLevel()
    {
      GameServer server;
      Game1 game = Boot(out server, player => { Played(2); player.heroes[1].IsUnlocked = true; });
      try
      {
        // Hero 1 is selected before the portrait is tapped, so the level select opens on that
        // hero.
        game.SelectedLocalPlayerID = 1;
        OpenHero(game);
        OpenDiceSelect(game);
        Customization_DiceOverlayController hud = CharacterSelect.customizationController.diceHUDcontroller;
        // Dice bar die 1 is the second primary slot.
        Tap(game, hud.HudDiceSetForCustomization.DiceList[1].vLocation + hud.diceoffsetmanager.Offset);
        Assert.Equal(5, CharacterSelect.customizationController.DiceSwapButtons.DicopediaButton.LevelUnlocckedAt);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheDiceBuilderBuildsABoughtPlanFromShards()
    {
      GameServer server;
      Game1 game = Boot(out server, player =>
      {
        Played(2);
        player.heroes[0].battledata.CurrentXPLevel = 10;
        // The plans for slot 1 are already bought and 50 shards of every type are held, so only
        // the build is left.
        player.heroes[0].battledata.sDiceStatus[1].dicestatus = DiceStatus.Unlocked_PlansPurchased;
        for (int t = 0; t < (int)DiceShardType.Count; t++)
        {
          player.DiceShardInventory.AddByDiceShardType((DiceShardType)t, 50);
        }
      });
      try
      {
        OpenHero(game);
        TapBackUpDie(game, OpenDiceSelect(game), 1);
        Assert.Equal(OverlayMode.DiceBuilder, Game1.overlaymode);

        DiceBuilder builder = Field<DiceBuilder>(game, "dicebuilder");
        // Builder button 1; the assert below confirms it is the build button before it is tapped.
        FramedButton build = Field<FramedButton[]>(Field<object>(builder, "builderbuttons"), "framedbuttons")[1];
        Assert.Equal(ButtonResult.DiceBuilder_BuildDice, build.buttonresult);
        // 240 frames for the build to run through to the built screen.
        Tap(game, build, 240);
        FramedButton confirm = Field<DiceBuiltConfirmButton>(Field<object>(builder, "DiceBuiltScreen"), "ConfirmButton").BackButton;
        // The built screen's confirm is tapped twice, 30 frames apart; the status and the overlay
        // are checked after the second tap.
        Tap(game, confirm, 30);
        Tap(game, confirm, 120);
        Assert.Equal(DiceStatus.Unlocked_And_Built, game.localplayer.heroes[0].battledata.sDiceStatus[1].dicestatus);
        // Fewer than the 50 of each type given: the build spent shards.
        Assert.True(game.localplayer.DiceShardInventory.GetNumberOfShardsInInventory() < 50 * (int)DiceShardType.Count);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheInventoryLinksToTheSmasherWhichSmashesAnUncutDieIntoShards()
    {
      GameServer server;
      Game1 game = Boot(out server, player => { Played(2); player.UncutDiceCount = 3; });
      try
      {
        // The status bar at (600, 40) opens the inventory; its button 2 leads to the smasher.
        Tap(game, new Vector2(600, 40));
        Assert.Equal(OverlayMode.InventoryViewer, Game1.overlaymode);
        InventoryViewer inventory = Field<InventoryViewer>(game, "inventoryviewer");
        Tap(game, Field<FramedButton[]>(Field<object>(inventory, "invButtons"), "inventorybuttons")[2]);
        Assert.Equal(OverlayMode.DiceSmashing, Game1.overlaymode);

        DiceSmasher smasher = Field<DiceSmasher>(game, "diceSmasher");
        DiceMachineClass machine = Field<DiceMachineClass>(smasher, "DiceMachine");
        // A machine button's screen position: the machine's location, moved down by its slide-in
        // lerp, plus the button's centre point scaled, less its draw origin scaled, with the
        // height stretched by the screen ratio.
        Vector2 at(string button)
        {
          GameObject b = Field<GameObject>(machine, button);
          return machine.vLocation + new Vector2(0, Field<LerpHandler_Float>(machine, "floatLerp").Value) + Field<Vector2>(b, "CenterPoint") * b.scale
            - b.DrawOrigin * b.scale * new Vector2(1, Game1.ScreenRatioUpwardsMultiplier.Y);
        }
        // Ten frames after each tap; one tap on the add button puts one of the three uncut dice
        // in.
        Tap(game, at("AddButton"), 10);
        Assert.Equal(1, DiceMachineClass.NumberOfDiceToSmash);
        Tap(game, at("SmashButton"), 10);
        // The explosion and its OK button come up only after the smash plays out, so the test
        // waits for both and then runs 60 more frames.
        GameHarness.FramesUntil(game, () => Field<object>(smasher, "diceSmasherExplosion") != null && Field<OKButton>(Field<object>(smasher, "diceSmasherExplosion"), "okbutton") != null);
        GameHarness.Frames(game, 60);
        Tap(game, Field<OKButton>(Field<object>(smasher, "diceSmasherExplosion"), "okbutton").BackButton, 10);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.InventoryViewer);
        // Three uncut dice, less the one smashed.
        Assert.Equal(2, game.localplayer.UncutDiceCount);
        Assert.True(game.localplayer.DiceShardInventory.GetNumberOfShardsInInventory() > 0);

        // Frames for the inventory to settle before its close button, button 0, is tapped.
        GameHarness.Frames(game, 90);
        Tap(game, Field<FramedButton[]>(Field<object>(inventory, "invButtons"), "inventorybuttons")[0]);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheCaptureDiceInfoOpensAndClosesAndAShardBuysACaptureDie()
    {
      GameServer server;
      // Level 3 and two fire shards.
      Game1 game = Boot(out server, player => { Played(2); player.heroes[0].battledata.CurrentXPLevel = 3; player.DiceShardInventory.AddByDiceShardType(DiceShardType.fire, 2); });
      try
      {
        OpenHero(game);
        // The capture dice view's button sits at (870, 675) in the hero customisation.
        Tap(game, new Vector2(870, 675));
        Assert.Equal(CustomizationMode.CaptureDiceView, CharacterSelect.customizationController.customizationMode);
        CaptureDiceScreenController screen = Field<CaptureDiceScreenController>(CharacterSelect.customizationController, "capturedicecontroller");

        Tap(game, Field<OKButton>(screen, "Infobutton").BackButton);
        Assert.Equal(OverlayMode.InfoAboutCaptureDice, Game1.overlaymode);
        Tap(game, Field<CharacterSelect_OKButton_NonStatic>(Field<InfoOverlay>(game, "infooverlay"), "okbutton").OKButton);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);

        Tap(game, Field<OKButton>(screen, "buybutton").BackButton);
        Assert.Equal(OverlayMode.BuyCaptureDice, Game1.overlaymode);
        OverlayForBuyingCaptureDice buy = Field<OverlayForBuyingCaptureDice>(game, "buyCaptureDiceOverLay");
        DiceShardInventory shards = Field<DiceShardInventory>(buy, "inventory");
        // The fire shard's cell, moved by the overlay's slide-in lerp.
        Tap(game, shards.DiceShardsByType[(int)DiceShardType.fire].vLocation + new Vector2(0, Field<LerpHandler_Float>(buy, "lerper").Value));
        Tap(game, Field<CharacterSelect_OKButton_NonStatic>(buy, "ConfirmButton").OKButton);
        // One of the two fire shards pays for the capture die, which leaves 1 shard in all.
        Assert.Equal((3, 1), (game.localplayer.heroes[0].battledata.CaptureDice, game.localplayer.DiceShardInventory.GetNumberOfShardsInInventory()));
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void APremiumMonsterSlotWithoutUncutDiceGoesToTheStoreWhichEndsUnpaid()
    {
      GameServer server;
      // No uncut dice are given, so the premium slot can't be paid for and the purchase goes to
      // the store.
      Game1 game = Boot(out server, player => Played(2));
      try
      {
        OpenHero(game);
        CharacterSelect select = Select(game);
        // The monster select of party slot 1, then a premium backup slot on the grid, then the
        // swap panel's first button.
        Tap(game, select.CharacterSelectIconsNOTGRID[1].vLocation);
        Tap(game, select.CharacterSelectGridIcons.First(icon => icon.IconType == CharacterSelectIconType.BackUpMonsterSlotPremium).vLocation);
        Tap(game, Field<FramedButton[]>(CharacterSelect.monsterSwapButtons, "framedbuttons")[0]);
        Assert.Equal(OverlayMode.BuyPremiumMonsterSlot, Game1.overlaymode);

        InGamePremiumPurchase purchase = Field<InGamePremiumPurchase>(Field<object>(game, "Buying_PremiumMonsterSlot"), "premiumpurchase");
        // Purchase button 1 sends the player to the store.
        Tap(game, Field<FramedButton[]>(purchase, "framedbuttons")[1], 120);
        Assert.True(IAP_OverLayController.IAPViewerActive);
        // A pack of uncut dice bought in the store: the billing stand-in ends it unpaid.
        IAP_GoldUncutDiceViewer store = Field<IAP_GoldUncutDiceViewer>(typeof(IAP_OverLayController), "iapoverlay");
        Table_Entry pack = Field<Table_Entry[]>(Field<TableOfPurchasesConstructor>(store, "purchasetable").table, "TableentriesUncutDiceTab")[0];
        // The pack's buy button: x is 102, plus the store's lateral slide, plus 1024, plus the
        // entry's third x position, and y is 160 below the entry's row. Only one frame follows, so
        // the purchase delay can be seen active before it ends.
        Tap(game, new Vector2(102 + Field<LerpHandler_Float>(store, "laterallerper").Value + 1024 + Field<float[]>(pack, "XPositions")[2], 160 + pack.VerticalLocation), 1);
        Assert.True(Game1.PDelay.bActive);
        GameHarness.FramesUntil(game, () => !Game1.PDelay.bActive);
        Assert.Equal(0, game.localplayer.UncutDiceCount);
        // (100, 700) closes the store; the premium overlay underneath is still open.
        Tap(game, new Vector2(100, 700));
        Assert.False(IAP_OverLayController.IAPViewerActive);

        Assert.Equal(OverlayMode.BuyPremiumMonsterSlot, Game1.overlaymode);
        // Purchase button 0 closes the overlay with no slot bought.
        Tap(game, Field<FramedButton[]>(purchase, "framedbuttons")[0], 120);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
        Assert.Equal(0, game.localplayer.heroes[0].PremiumMonsterSlotsPurchased);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void FusionSpendsASpareMonsterOnThePartyMonstersExperience()
    {
      GameServer server;
      // Monster 5 is caught, to be put in the party; monster 7, with a count of 2 in the seen
      // table, is the spare the fusion pedia offers.
      Game1 game = Boot(out server, player => { Played(2); Caught(player, 5); player.MonstersSeenOrCaptured[7] = 2; });
      try
      {
        OpenHero(game);
        PutInParty(game);
        CharacterSelectIcon slot = Select(game).CharacterSelectIconsNOTGRID[1];
        // Tapping the filled party slot selects it, which brings its enhance button up.
        Tap(game, slot.vLocation);
        Assert.True(slot.HotSelected);
        // The enhance button under the selected party monster.
        Tap(game, slot.vLocation + new Vector2(0, 30 + CharacterSelect.Largescale * 0.5f * CharacterSelectIcon.HighResFrameRect.Width * 0.5f));
        Assert.Equal(OverlayMode.Fusion, Game1.overlaymode);

        MonsterPediaFusionManager fusion = Field<MonsterPediaFusionManager>(game, "fusionmanager");
        // The fusion's own pedia; its first cell must hold monster 7.
        MonsterPediaMonster spare = Field<MonsterPedia>(fusion, "monsterpedia_for_Fusion").pediamonsters[0, 0];
        Assert.Equal(7, spare.MonsterArrayID);
        Tap(game, spare.vLocation + new Vector2(40, 240));
        Tap(game, Field<CharacterSelect_OKButton_NonStatic>(Field<object>(fusion, "FuseButton"), "button").OKButton, 120);
        BattleData pet = game.localplayer.heroes[0].PetMonsters[0].petmonster.battledata;
        // Monster 7's entry goes from 2 to 1 as the fusion spends it.
        Assert.Equal(1, game.localplayer.MonstersSeenOrCaptured[7]);
        // Either a gained level or progress within a level shows the experience arrived.
        Assert.True(pet.CurrentXPLevel > 0 || pet.CurrentXPProgressInToThisLevel > 0);

        Tap(game, Field<CharacterSelect_OKButton_NonStatic>(fusion, "okbutton").OKButton);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void APlayerBackFromAnArenaFightBuysHisStaminaBackWithAnUncutDie()
    {
      GameServer server;
      Game1 game = Boot(out server, player =>
      {
        Played(2);
        player.UncutDiceCount = 3;
        // False here, so the true checked at the end can only come from the stamina purchase.
        player.ReturnedFromPVPBattle = false;
        player.TimeSinceLastPVPBattle = DateTime.UtcNow;
        // Saved (with the first monster seen, which the save checks): the arena's lobby loads the save again.
        player.MonstersSeenOrCaptured[1] = -1;
        SaveLoad.SaveThisPlayer(player);
      });
      try
      {
        // The arena signs the player in first (the choice's Google Play button, then back), then opens.
        MapIconButton arena = game.worldmap.MapIcons.First(icon => icon.worldmapzone == WorldMapZone.Arena);
        Tap(game, arena.vLocation);
        Assert.Equal(OverlayMode.SignInTypeSelection, Game1.overlaymode);
        // Tapped again while its Google Play ID has not come back yet.
        for (int i = 0; i < 300 && SignInController.mInstance.GetPlayerID() == "NULL"; i++)
        {
          // Rounds 0, 100 and 200 of up to 300 tap the Google Play choice. Each round runs two
          // frames and sleeps 20 ms, so wall-clock time passes while the ID comes back.
          if (i % 100 == 0)
          {
            GameHarness.Tap(game, new Vector2(160, 440));
          }
          GameHarness.Frames(game, 2);
          System.Threading.Thread.Sleep(20);
        }
        // Cancel closes the sign-in choice; the second tap on the arena then opens the arena.
        Tap(game, Field<DiceSmasherCancelButton>(SignInController.mInstance, "cancelButton").BackButton);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
        Tap(game, arena.vLocation);
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.HuntingGrounds && !Game1.screenfade.FadeActive);
        // Up to 20 taps in the centre, 40 frames apart, dismiss whatever overlays the arena opens
        // with.
        for (int i = 0; i < 20 && Game1.overlaymode != OverlayMode.None; i++)
        {
          Tap(game, new Vector2(512, 384), 40);
        }

        FramedButton[] buttons = Field<FramedButton[]>(Field<HuntingGrounds_RoundSelectMode>(Field<HuntingGroundsManager>(game, "huntinggroundsmanager"), "HuntingGroundSelect").buttons, "buttons");
        // Button 1 of the round select must be the stamina reset before it is tapped.
        Assert.Equal(ButtonResult.BuyMultiPlayerStaminaReset, buttons[1].buttonresult);
        Tap(game, buttons[1]);
        Assert.Equal(OverlayMode.ResetMultiPlayerStamina, Game1.overlaymode);
        Tap(game, Field<FramedButton[]>(Field<PurchaseSomethingForUncutDiceManager>(game, "StaminaResetManager"), "buttons")[1], 120);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
        // Three uncut dice, less the reset's cost per hero.
        Assert.Equal(3 - GameBalancing_ItemCosts.CostToResetMultiPlayerStaminaPerHero, game.localplayer.UncutDiceCount);
        Assert.True(game.localplayer.ReturnedFromPVPBattle);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheWeeklyMonstersWaitForTheServersTimeAndThenShowTheWeeksHunt()
    {
      GameServer server;
      // Called before Boot, so the time URL is in the environment when the game starts.
      GameHarness.ServeTime();
      Game1 game = Boot(out server, player => Played(2));
      try
      {
        // The map's weekly monsters button, with 30 frames for the overlay.
        Tap(game, Field<BackOKButton>(Field<object>(game.worldmap, "weeklymonstersbuttonmanager"), "backbutton").Back_OKButton, 30);
        Assert.Equal(OverlayMode.WeeklyMonster, Game1.overlaymode);
        WeeklyMonstersManager weekly = Field<WeeklyMonstersManager>(game, "weeklymonstermanager");
        // Up to 100 rounds of 10 frames and 50 ms each, until the go-hunting button exists, which
        // happens once the server's time has come back.
        for (int i = 0; i < 100 && Field<object>(weekly, "gohuntingscreenbutton") == null; i++)
        {
          GameHarness.Frames(game, 10);
          System.Threading.Thread.Sleep(50);
        }
        // Five monsters for the week, in a set that ends after now.
        Assert.Equal(5, MonstersAvailableByID.MonstersAvailable.Length);
        Assert.True(MonstersAvailableByID.TimeThisSetWillEnd > DateTime.UtcNow);

        GameHarness.Frames(game, 60);
        Tap(game, Field<BackOKButton>(Field<object>(weekly, "gohuntingscreenbutton"), "GoHuntButton").Back_OKButton);
        Assert.True(Field<bool>(Field<object>(weekly, "mainisplaymanager"), "ViewingMonsterGrid"));
        // The screen has slid 1024 to the left to show the hunt's grid.
        Assert.Equal(-1024, Field<LerpHandler_Float>(weekly, "EntireScreenLerper").Value);

        // Back: from the hunt to the week's page, then from the page to the map.
        FramedButton back = Field<BackOKButton>(weekly, "backbutton").Back_OKButton;
        Tap(game, back);
        // The first back slides it back to 0; the second closes the overlay.
        Assert.Equal(0, Field<LerpHandler_Float>(weekly, "EntireScreenLerper").Value);
        Tap(game, back);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void TheAutoHintInTheLevelSelectListsWhatTheHeroCanUpgrade()
    {
      GameServer server;
      Game1 game = Boot(out server, player => Played(2));
      try
      {
        // The nearby village opens the level select, where the auto-hint button sits.
        Tap(game, game.worldmap.MapIcons.First(icon => icon.worldmapzone == WorldMapZone.NearbyVillage).vLocation, 120);
        Assert.Equal(CharacterSlectScreenMode.LevelSelect, CharacterSelect.characterSelectScreenMode);
        AutoHintManager hint = Field<AutoHintManager>(Select(game), "autohintmanager");
        Tap(game, Field<GameObject>(hint, "autohintbtn").vLocation, 60);
        Assert.Equal(OverlayMode.AutoHint, Game1.overlaymode);
        AutoHintHintScreen screen = Field<AutoHintHintScreen>(game, "autohintscreen");
        // The hint list must name at least one character with something to upgrade.
        Assert.NotEmpty(Field<AutoHintManager>(screen, "hintmanager").hintchecker.characters_with_hints);

        Tap(game, Field<CharacterSelect_OKButton_NonStatic>(screen, "okbutton").OKButton);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    [Fact]
    public void ASaveThatFailsToLoadShowsTheErrorOverlayWhichItsButtonCloses()
    {
      GameServer server;
      // Only started: the save is broken before any frame runs, so the game's own load meets it.
      Game1 game = GameHarness.Start(out server);
      // A broken save, and a device backup (the activity's TDDSaveData folder) that can't be opened.
      using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
      using (Stream file = store.OpenFile("highscore", FileMode.Create))
      {
        file.Write(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });
      }
      // A directory is made at the backup file's own path, so the backup can't be opened as a
      // file; the Create option makes the data folder if it is missing.
      Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PixelDice", "app_TDDSaveData", "AndroidSave.txt"));
      try
      {
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Preview && !Game1.screenfade.FadeActive);
        // The failed load shows first on the preview, as the setup form of the error overlay.
        Assert.Equal(OverlayMode.Error_LoadFailed_DataRetrievedSetUp, Game1.overlaymode);
        Tap(game, new Vector2(512, 384));
        GameHarness.FramesUntil(game, () => Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeActive);
        GameHarness.Frames(game, 60);
        // After the menu comes up and 60 frames pass, it becomes the overlay with the cancel
        // button.
        Assert.Equal(OverlayMode.Error_LoadFailed_DataRetrieved, Game1.overlaymode);

        // The error screen's cancel button closes that overlay.
        Tap(game, Field<DiceSmasherCancelButton>(Field<ErrorScreenController>(game, "errorscreencontroller"), "cancelbutton").BackButton);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
  }
}
