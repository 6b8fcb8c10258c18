using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.Overworld;
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Overworld.WorldLayout;
using StandInServer;
using Xunit;
using static PixelDice.Tests.GameHarness;

namespace PixelDice.Tests
{
  // The town's jobs as a player reaches them: a player who has played the first areas (the levels,
  // tutorials and building levels the save holds) opens the town from the world map and taps its
  // buildings where the game draws them.
  public class TownJobTests
  {
    static Game1 StartInTown(out GameServer server, MapPieceType unbuilt = MapPieceType.Empty, Action<Player> progress = null)
    {
      Game1 game = GameHarness.Start(out server);
      GameHarness.ToTheWorldMap(game, progress);
      // The areas these levels open are open already: no new area waits to be shown on the map.
      for (int i = 0; i < 3; i++)
      {
        Player.CompletedLevelsPerArea[i] = 7;
        Player.UnlockedLevelsPerArea[i] = 8;
      }
      Player.UnlockedLevelsPerArea[3] = 1;
      Array.Fill(Player.TutorialsCompletedArray, true);
      Array.Fill(Player.BuildingConstructionLevel, 3);
      if (unbuilt != MapPieceType.Empty)
      {
        Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(unbuilt)] = 0;
      }
      game.ReenableAllThsSHitOnTheMenu(game.localplayer);
      GameHarness.Frames(game, 60);
      GameHarness.Tap(game, new Vector2(65, 520));
      GameHarness.Frames(game, 60);
      Assert.True(WorldMap.ViewingOverWorldTown);
      return game;
    }

    static OverworldManager Town(Game1 game)
    {
      return Field<OverworldManager>(Field<object>(game.worldmap, "overworldmanager"), "overworldmanager");
    }

    static MapPiece Building(Game1 game, MapPieceType type)
    {
      foreach (MapLayer layer in Field<List<MapLayer>>(Town(game).layoutmanager, "BaseLayers"))
      {
        foreach (MapPiece piece in Field<MapPiece[,]>(layer, "MapPieces"))
        {
          if (piece.piecetype == type)
          {
            return piece;
          }
        }
      }
      return null;
    }

    // The middle of the building's hit box (MobileBuilding) where the town is dragged to now.
    static Vector2 Where(MapPiece piece)
    {
      Vector2 at = Game1.TranslateLocationToWorldOffsetandScale(MobileDragController.WorldMapOffsetDrag / Game1.WorldOriginandScale.Z + piece.vLocation);
      return at + new Vector2(piece.DrawRect.Width, piece.DrawRect.Height * Game1.ScreenRatioUpwardsMultiplier.Y) * piece.scale * Game1.WorldOriginandScale.Z * 0.5f;
    }

    // A tap on a building; where it answers with its clerk's talk (a random line, or the build
    // screen), the talk's button is tapped as well, once it has come on.
    static void TapBuilding(Game1 game, MapPieceType type)
    {
      GameHarness.Tap(game, Where(Building(game, type)));
      GameHarness.Frames(game, 100);
      if (OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
      {
        BackOKButton talk = Field<BackOKButton>(OverworldManager.overworldhintmanager, "backbutton");
        GameHarness.Tap(game, talk.Back_OKButton.vLocation);
      }
    }

    // The town scrolls under a finger dragged up it towards its lowest row of buildings.
    [Fact]
    public void TheTownScrollsUnderADragToItsLowestBuildings()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Vector2 drag = MobileDragController.WorldMapOffsetDrag;
        Vector2 at = new Vector2(500, 600);
        Touch(game, TouchLocationState.Pressed, at);
        for (int i = 0; i < 20; i++)
        {
          at.Y -= 20;
          Touch(game, TouchLocationState.Moved, at);
        }
        Touch(game, TouchLocationState.Released, at);
        GameHarness.Frames(game, 30);
        Assert.True(MobileDragController.WorldMapOffsetDrag.Y < drag.Y);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The inn, tapped, takes the player to the hero select of the customisation screen.
    [Fact]
    public void TheInnOpensTheHeroSelect()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        CharacterSelect.characterSelectScreenMode = CharacterSlectScreenMode.MonsterSelect;
        TapBuilding(game, MapPieceType.Structure_HomeVillage_inn);
        GameHarness.Frames(game, 30);
        Assert.False(WorldMap.ViewingOverWorldTown);
        Assert.True(Game1.ForcedStateCameFromTownMapShortCut);
        Assert.Equal(CharacterSlectScreenMode.HeroSelect, CharacterSelect.characterSelectScreenMode);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A building below its construction level waits to be repaired: its clerk's Repair button
    // plays the reveal and the building goes up a construction level.
    [Fact]
    public void AnUnbuiltBuildingIsRepairedUpAConstructionLevel()
    {
      GameServer server;
      Game1 game = StartInTown(out server, MapPieceType.Structure_HomeVillage_CaptureDiceShop);
      try
      {
        int shop = BuildingRevealManager.GetPieceTypeToInt(MapPieceType.Structure_HomeVillage_CaptureDiceShop);
        Assert.True(Building(game, MapPieceType.Structure_HomeVillage_CaptureDiceShop).buildingmanager.IsWaitingForReveal);
        TapBuilding(game, MapPieceType.Structure_HomeVillage_CaptureDiceShop);
        GameHarness.FramesUntil(game, () => Player.BuildingConstructionLevel[shop] == 1);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // In the cinema the player watches an ad (the ad stand-in plays it to the end) and gets a
    // stamp for it.
    [Fact]
    public void TheCinemaGivesAStampForAnAdWatchedToTheEnd()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        TapBuilding(game, MapPieceType.Structure_HomeVillage_Cinema);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
        GameHarness.Frames(game, 200);
        int stamps = Game1.CinemaStampsCollected;
        Assert.Equal(MOVIE_STATE.MOVIE_CAN_PLAY, AdState.movieState);
        GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 450));
        Assert.Equal(MOVIE_STATE.MOVIE_PLAYING, AdState.movieState);
        GameHarness.FramesUntil(game, () => AdState.movieState == MOVIE_STATE.MOVIE_AFTER_WATCHING);
        Assert.Equal(stamps + 1, Game1.CinemaStampsCollected);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The cinema's stamp sheet: the sixth stamp, redeemed for the six stamps the player holds,
    // gives its item (a common one).
    [Fact]
    public void TheCinemaRedeemsAStampForItsReward()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Game1.CinemaStampsCollected = 6;
        int items = game.localplayer.ItemsCollected_Unassigned.Count(i => i > 0);
        TapBuilding(game, MapPieceType.Structure_HomeVillage_Cinema);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
        GameHarness.Frames(game, 200);
        GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 450));
        GameHarness.Frames(game, 100);

        object sheet = Field<object>(Field<object>(Field<object>(Field<object>(Field<object>(game, "shopinteriormanager"), "cinemaInfoManager"), "watchnommanager"), "redemtionmanager"), "stampsheetmanager");
        ShopInterirors.CinemaUI.StampSheet.StampEntry sixth = Field<ShopInterirors.CinemaUI.StampSheet.StampEntry[,]>(sheet, "stampentries")[5, 0];
        Vector2 centre = Field<Vector2>(typeof(ShopInterirors.CinemaUI.StampSheet.StampEntry), "Center");
        GameHarness.Tap(game, sixth.vLocation - centre + new Vector2(512, 300));
        GameHarness.Frames(game, 100);
        GameHarness.Tap(game, new Vector2(700, 350));
        GameHarness.FramesUntil(game, () => Game1.CinemaStampsCollected == 0);
        Assert.Equal(items + 1, game.localplayer.ItemsCollected_Unassigned.Count(i => i > 0));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The mine opens the store on its uncut dice packs: a pack bought ends unpaid (the billing
    // stand-in) and gives nothing; on the gold tab uncut dice buy coins.
    [Fact]
    public void TheMineOpensTheStoreWhereAPackEndsUnpaidAndUncutDiceBuyCoins()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Player player = game.localplayer;
        UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1, player);
        int dice = player.UncutDiceCount;
        int coins = player.Coins;
        TapBuilding(game, MapPieceType.Structure_HomeVillage_Mine);
        GameHarness.FramesUntil(game, () => IAP_OverLayController.IAPViewerActive);
        GameHarness.Frames(game, 60);

        Vector2 firstRow = new Vector2(102 + 770, 160 + 37.5f);
        GameHarness.Tap(game, firstRow);
        Assert.True(Game1.PDelay.bActive);
        GameHarness.FramesUntil(game, () => !Game1.PDelay.bActive);
        Assert.Equal(dice, player.UncutDiceCount);

        GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.33f, 690));
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, firstRow);
        Assert.Equal(dice - GameBalancing_UncutDiceToGold.UnctDiceToCoins_DiceCountLvl1, player.UncutDiceCount);
        Assert.Equal(coins + GameBalancing_UncutDiceToGold.UncutTransaltesToThisMuchGold_Lvl1, player.Coins);

        // Its back button closes it to the town, and the lift of that tap opens nothing under it.
        GameHarness.Tap(game, new Vector2(100, 700));
        GameHarness.Frames(game, 60);
        Assert.False(IAP_OverLayController.IAPViewerActive);
        Assert.Equal(OverlayMode.None, Game1.overlaymode);
        Assert.False(OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive);
        Assert.True(WorldMap.ViewingOverWorldTown);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
    // The bargain house opens the store on the monster bargain; its buy button starts the
    // purchase, which ends unpaid: the bargain stays unbought and the store goes back to its packs.
    [Fact]
    public void TheBargainHouseOffersTheMonsterBargainWhosePurchaseEndsUnpaid()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        TapBuilding(game, MapPieceType.Structure_HomeVillage_BargainHouse);
        GameHarness.FramesUntil(game, () => IAP_OverLayController.IAPViewerActive);
        GameHarness.Frames(game, 60);
        Assert.True(FirstTimeBuyer_bargains.BargainBuyScreen.bargainScreenActive);
        GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 640));
        Assert.False(FirstTimeBuyer_bargains.BargainBuyScreen.bargainScreenActive);
        Assert.True(Game1.PDelay.bActive);
        GameHarness.FramesUntil(game, () => !Game1.PDelay.bActive);
        Assert.Equal(0, Player.PlayerHasPurchasedFirstTimeBuyerPack);
        Assert.True(IAP_OverLayController.IAPViewerActive);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The hunters house sends the hero on a hunt for uncut dice: the monster caught is revealed,
    // and the reveal's finish button goes back to the town.
    [Fact]
    public void AHuntFromTheHuntersHouseEndsBackInTheTown()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Hero hero = game.localplayer.heroes[game.SelectedLocalPlayerID];
        int monsters = hero.PetMonsters.Count(m => m.MonsterID != -1);
        UncutDice.AddUncutDice(GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(2), game.localplayer);
        TapBuilding(game, MapPieceType.Structure_HomeVillage_HuntersHouse);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.MonsterHunterScreen);
        GameHarness.Frames(game, 100);
        // The go-hunt button, then the hunt page's own, then the reveal's finish button, all at the right.
        GameHarness.Tap(game, new Vector2(924, 700));
        GameHarness.Frames(game, 100);
        GameHarness.Tap(game, new Vector2(784, 580));
        Assert.True(MonsterHunter.MonsterHunterScreenManager.isCurrentlyHunting);
        GameHarness.Frames(game, 600);
        GameHarness.Tap(game, new Vector2(924, 700));
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.None && !MonsterHunter.MonsterHunterScreenManager.isCurrentlyHunting);
        GameHarness.Frames(game, 60);
        Assert.Equal(monsters + 1, hero.PetMonsters.Count(m => m.MonsterID != -1));
        Assert.True(WorldMap.ViewingOverWorldTown);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The phoenix shop sells its items for coins: a phoenix item picked from the shop's row and
    // confirmed is stored and its coins are taken.
    [Fact]
    public void ThePhoenixShopSellsAPhoenixItemForCoins()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Player player = game.localplayer;
        player.AddOrRemoveCoins(GameBalancing_ItemCosts.ItemCosts_PheonixUp);
        int coins = player.Coins;
        int stored = Player.ShopItems_PhoenixUpItemsStored;
        TapBuilding(game, MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
        GameHarness.Frames(game, 200);
        // The first icon of the row (ShopIconWindow), then the confirm button (Shop_Purchase_CancelButtons).
        GameHarness.Tap(game, new Vector2(100 + (Game1.ReferenceScreenRes.X - 200) / 5, 350));
        GameHarness.Frames(game, 100);
        GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.5f + 88, 500));
        Assert.Equal(stored + 1, Player.ShopItems_PhoenixUpItemsStored);
        Assert.Equal(coins - GameBalancing_ItemCosts.ItemCosts_PheonixUp, player.Coins);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // Coins for the next phoenix upgrade level (500) but not the next catcher level (1000): the
    // phoenix shop's keeper offers the phoenix upgrade, not the catcher's.
    [Fact]
    public void ThePhoenixShopKeeperOffersTheUpgradeTheCoinsBuy()
    {
      GameServer server;
      Game1 game = StartInTown(out server, progress: player => player.Coins = GameBalancing_ItemCosts.GetCostOfNextLevelOfPhoenixUp());
      try
      {
        CharacterForBuilding keeper = OverWorldCharacterManager.charactersforbuilding.First(c => Field<NPCCharacterType>(c, "charactertype") == NPCCharacterType.ShopKeeperWife);
        string[] said = Field<CharacterSpeechBubbleContents[]>(Field<object>(keeper, "speechbubble"), "speechbubblecontents").Select(c => Field<string>(c, "Name") + " " + Field<string>(c, "Name2")).ToArray();
        Assert.Contains("PHOENIX UPGRADE", said);
        Assert.DoesNotContain("CATCHER UPGRADE", said);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // In the cryo building a monster of the hero's is frozen for uncut dice: the freeze, paid
    // in the premium pop-up, moves it from its slot to the frozen store.
    [Fact]
    public void TheCryoBuildingFreezesAMonsterForUncutDice()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Player player = game.localplayer;
        Hero hero = player.heroes[game.SelectedLocalPlayerID];
        Assert.True(hero.TryToAddNewMonsterToBackUpMonsters(1, new List<Vector3>(), new List<int>()));
        UncutDice.AddUncutDice(GameBalanceStats.CryoFreezeCostInCryo, player);
        int dice = player.UncutDiceCount;
        int frozen = Player.MonsterCatcherMonstersStored.Count;
        TapBuilding(game, MapPieceType.Structure_HomeVillage_CryoBuilding);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
        GameHarness.Frames(game, 60);
        object room = Field<object>(Field<object>(game, "shopinteriormanager"), "cryoroomManager");
        GameHarness.Tap(game, Field<BackOKButton>(room, "CryoActivateButton").Back_OKButton.vLocation);
        GameHarness.Frames(game, 60);
        // The hero's first monster, the freeze button in the middle, then the pop-up's buy button.
        ShopInterirors.CryoBuilding.Hero_MonsterScroller scroller = Field<ShopInterirors.CryoBuilding.Hero_MonsterScroller>(Field<object>(room, "monsterswapmanager"), "monsterscroller");
        GameHarness.Tap(game, scroller.Origin + scroller.monstersandslots.monstericoncontainer[0].monstericon.vLocation);
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, Game1.ReferenceScreenRes * 0.5f);
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 510));
        GameHarness.FramesUntil(game, () => !InGamePremiumPurchase.PremiumPopUpActive);
        Assert.Equal(frozen + 1, Player.MonsterCatcherMonstersStored.Count);
        Assert.Equal(-1, hero.PetMonsters[0].MonsterID);
        Assert.Equal(dice - GameBalanceStats.CryoFreezeCostInCryo, player.UncutDiceCount);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A monster the store holds frozen with a levelled-up die (as a save keeps it) is thawed in the
    // cryo building, confirmed in its pop-up, into the hero's empty slot with that die's level.
    [Fact]
    public void TheCryoBuildingThawsAFrozenMonsterWithItsDiceLevels()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Hero hero = game.localplayer.heroes[game.SelectedLocalPlayerID];
        MonsterHunterMonster stored = new MonsterHunterMonster { MonsterID = 1, HP = 10, HeroTypeThatCaptyredIt = (byte)game.SelectedLocalPlayerID };
        stored.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[0] = 2;
        stored.DiceLevel[0] = 3;
        Player.MonsterCatcherMonstersStored.Add(stored);
        int index = Player.MonsterCatcherMonstersStored.Count - 1;
        TapBuilding(game, MapPieceType.Structure_HomeVillage_CryoBuilding);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
        GameHarness.Frames(game, 60);
        object room = Field<object>(Field<object>(game, "shopinteriormanager"), "cryoroomManager");
        GameHarness.Tap(game, Field<BackOKButton>(room, "CryoActivateButton").Back_OKButton.vLocation);
        GameHarness.Frames(game, 60);
        // The frozen monster's icon, the thaw button in the middle, then the pop-up's confirm button.
        object swap = Field<object>(room, "monsterswapmanager");
        ShopInterirors.CryoBuilding.FrozenMonsterScroller frozen = Field<ShopInterirors.CryoBuilding.FrozenMonsterScroller>(swap, "frozenmonsterscroller");
        GameHarness.Tap(game, frozen.LowerOrigin + Field<ShopInterirors.CryoBuilding.FrozenMonsters>(frozen, "frozenmonsters").monstericoncontainer[index].monstericon.vLocation);
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, Game1.ReferenceScreenRes * 0.5f);
        GameHarness.Frames(game, 120);
        object confirm = Field<object>(Field<object>(swap, "cryoconfirmationmanager"), "confirmcancelbuttons");
        GameHarness.Tap(game, Array.Find(Field<FramedButton[]>(confirm, "fbuttons"), b => b.buttonresult == ButtonResult.PurchaseScreeb_Confirm).vLocation);
        GameHarness.FramesUntil(game, () => hero.PetMonsters[0].MonsterID == 1);
        Assert.Equal(3, hero.PetMonsters[0].petmonster.battledata.sDiceStatus[0].DiceLevel);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The costume store sells the hero's costume for uncut dice: bought in the premium pop-up,
    // it is the player's.
    [Fact]
    public void TheCostumeStoreSellsTheHerosCostumeForUncutDice()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        Player player = game.localplayer;
        int costume = Costumes.CostmeData.GetintArrayForCostume(player.heroes[game.SelectedLocalPlayerID].TemplateCharacterArrayIndexID, 1);
        UncutDice.AddUncutDice(GameBalanceStats.CostumeCost, player);
        int dice = player.UncutDiceCount;
        TapBuilding(game, MapPieceType.Structure_HomeVillage_CostumeStore);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
        GameHarness.Frames(game, 60);
        // The store's buy button (BuyCostumeButton), then the pop-up's.
        GameHarness.Tap(game, new Vector2(716.8f, 500));
        GameHarness.Frames(game, 60);
        GameHarness.Tap(game, new Vector2(Game1.ReferenceScreenRes.X * 0.7f, 510));
        GameHarness.FramesUntil(game, () => !InGamePremiumPurchase.PremiumPopUpActive);
        Assert.True(Player.CostumesPurchased[costume]);
        Assert.Equal(dice - GameBalanceStats.CostumeCost, player.UncutDiceCount);
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // A tap where the store's back button sits, while its changing room is shown, leaves the player
    // in the store.
    [Fact]
    public void TheCostumeStoresBackButtonTakesNoTapInTheChangingRoom()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        TapBuilding(game, MapPieceType.Structure_HomeVillage_CostumeStore);
        GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
        object store = Field<object>(Field<object>(game, "shopinteriormanager"), "costumeUIManager");
        FramedButton back = Field<BackOKButton>(store, "okbutton").Back_OKButton;
        FramedButton room = Field<BackOKButton>(store, "GoToCostume").Back_OKButton;
        GameHarness.FramesUntil(game, () => back.CanClick && room.CanClick && (back.vLocation - back.TargetLocation).Length() < 8 && (room.vLocation - room.TargetLocation).Length() < 8);
        GameHarness.Tap(game, room.TargetLocation);
        GameHarness.FramesUntil(game, () => Field<LerpHandler_Float>(store, "LerperForCostumeRoom").Value < -1020);
        GameHarness.Tap(game, back.TargetLocation);
        GameHarness.Frames(game, 120);
        Assert.Equal(OverlayMode.BuildingInterior, Game1.overlaymode);
        Assert.True(Field<bool>(store, "ViewingChangingRoom"));
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }

    // The buildings that only tell the player about themselves (the quest house its quest board) open
    // their interior, and its back button closes it to the town again.
    [Fact]
    public void TheInfoBuildingsOpenAndCloseAgain()
    {
      GameServer server;
      Game1 game = StartInTown(out server);
      try
      {
        foreach (MapPieceType type in new[] { MapPieceType.Structure_HomeVillage_ArchitectsOffice, MapPieceType.Structure_HomeVillage_CosplayConventionCenter, MapPieceType.Structure_HomeVillage_HallOfRecords,
          MapPieceType.Structure_HomeVillage_JobCenter, MapPieceType.Structure_HomeVillage_DyeShop, MapPieceType.Structure_HomeVillage_MonsterPedia,
          MapPieceType.Structure_HomeVillage_PunkRockClub, MapPieceType.Structure_HomeVillage_GrowthChamber, MapPieceType.Structure_HomeVillage_StickerMuseeum,
          MapPieceType.Structure_HomeVillage_YardSale, MapPieceType.Structure_HomeVillage_PoliceStation, MapPieceType.Structure_HomeVillage_QuestHouse })
        {
          // Half the taps on a built building answer with its clerk's talk, whose button opens it.
          GameHarness.Tap(game, Where(Building(game, type)));
          if (OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive)
          {
            GameHarness.Frames(game, 60);
            GameHarness.Tap(game, Field<BackOKButton>(OverworldManager.overworldhintmanager, "backbutton").Back_OKButton.vLocation);
          }
          GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.BuildingInterior);
          Assert.Equal(type, ShopInterirors.ShopInteriorManager.InteriorThatWillBeActivated);
          object shop = Field<object>(game, "shopinteriormanager");
          FramedButton back = shop.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(shop))
            .Where(m => m != null && m.GetType().GetField("okbutton") != null).Select(m => Field<BackOKButton>(m, "okbutton").Back_OKButton).Single();
          // The back button takes a tap once it has slid in to its place.
          GameHarness.FramesUntil(game, () => back.CanClick && (back.vLocation - back.TargetLocation).Length() < 8);
          GameHarness.Tap(game, back.TargetLocation);
          GameHarness.FramesUntil(game, () => Game1.overlaymode == OverlayMode.None);
          Assert.True(WorldMap.ViewingOverWorldTown);
          GameHarness.Frames(game, 10);
        }
      }
      finally
      {
        GameHarness.Stop(game, server);
      }
    }
  }
}
