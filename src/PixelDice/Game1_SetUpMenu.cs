/*
 * Loads the player and shared objects during the splash screen, builds the main menu, and runs the
 * menu's per-frame update and draw, all as members of Game1 sharing its fields.
 * PerformPriorityLoad creates localplayer, and the two splash-load methods then read and fill that
 * player, so they need it to be set first. SetUpMenu recomputes feature flags from area progress,
 * rebuilds the menu's screens and buttons and chooses the starting menustate. UpdateMenu and
 * Drawmenu branch on menustate every frame, and UpdateMenu calls SetUpMenu again when the player
 * quits a game. The three GetDataFor methods set room and monster limits for the level id held in
 * ActiveevelNow.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using PixelDice.SaveSystem;
using PixelDice.Server;
using SEngine;

namespace PixelDice
{
    public partial class Game1
    {

        /// <summary>
        /// Sets MaximumRoomsOnThisLevel, MinMonstersPerRoom and MaxMOnstersPerRoom for level ids
        /// 201 to 210. Each branch returns at once, so only one matches. Any other id leaves all
        /// three fields at their previous values. For example, 205 gives 4 rooms with 1 to 4
        /// monsters each, and 206 gives 5 rooms with 2 to 4.
        /// </summary>
        private void GetDataForCavesofHotFire()
            {

                if (ActiveevelNow == 201)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    return;
                }

                if (ActiveevelNow == 202)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 203)
                {
                    // The assignments here come in a different order from the other branches, but
                    // the three fields don't depend on each other, so the result is the same.
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    MaximumRoomsOnThisLevel = 4;
                    return;
                }

                if (ActiveevelNow == 204)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    return;
                }

                if (ActiveevelNow == 205)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 1;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 206)
                {
                    MaximumRoomsOnThisLevel = 5;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 207)
                {
                    MaximumRoomsOnThisLevel = 5;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 208)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
                if (ActiveevelNow == 209)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
                if (ActiveevelNow == 210)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
            }

            /// <summary>
            /// Same scheme for ids 301 to 310. Only 307 and 310 get 5 rooms and only 305 drops the
            /// minimum to 1 monster. Ids outside the range change nothing.
            /// </summary>
            private void GetDataForForestofTrees()
            {

                if (ActiveevelNow == 301)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    return;
                }

                if (ActiveevelNow == 302)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 303)
                {
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    MaximumRoomsOnThisLevel = 4;
                    return;
                }

                if (ActiveevelNow == 304)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    return;
                }

                if (ActiveevelNow == 305)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 1;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 306)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 307)
                {
                    MaximumRoomsOnThisLevel = 5;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 308)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
                if (ActiveevelNow == 309)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
                if (ActiveevelNow == 310)
                {

                    MaximumRoomsOnThisLevel = 5;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
            }

            /// <summary>
            /// Same scheme for ids 401 to 410, with 5 rooms for 407 and 410 and a minimum of 1
            /// monster for 405. Ids outside the range, including 0, leave the previous limits in
            /// place.
            /// </summary>
            private void GetDataForLake()
            {

                if (ActiveevelNow == 401)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    return;
                }

                if (ActiveevelNow == 402)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 403)
                {
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    MaximumRoomsOnThisLevel = 4;
                    return;
                }

                if (ActiveevelNow == 404)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 3;
                    return;
                }

                if (ActiveevelNow == 405)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 1;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 406)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 407)
                {
                    MaximumRoomsOnThisLevel = 5;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 408)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }

                if (ActiveevelNow == 409)
                {
                    MaximumRoomsOnThisLevel = 4;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
                if (ActiveevelNow == 410)
                {
                    MaximumRoomsOnThisLevel = 5;
                    MinMonstersPerRoom = 2;
                    MaxMOnstersPerRoom = 4;
                    return;
                }
            }
        
        /// <summary>
        /// Creates a new Player and hands that same reference to the sign-in controller, the
        /// manager built from game1 and the admin communication manager. The later loads read and
        /// fill this object, so they expect it to be set already.
        /// </summary>
        public void PerformPriorityLoad(Game1 game1)
        {
            localplayer = new Player();
            SignInController.mInstance.localplayer = localplayer;
            GameCenter = new GameCenterManager(game1, localplayer);
            if (localplayer == null)
            {
                throw new Exception("NO");
            }
            // The admin manager is initialized against the Servers.LIVE entry and the freshly
            // created player.
            AdminCommManager.Instance.Init(localplayer, Servers.LIVE);
            // The alerts and notifications the social and server messages post, in the player's
            // language and font.
            TRC_Helper.TRC_Main.InitializeTRC_Helper(WhitePixelRect, PlayerStats.SelectedLanguage);
            // The font is handed over only after InitializeTRC_Helper has set the helper up with
            // the white pixel rectangle and the selected language.
            TRC_Helper.TRC_Main.SetAssetsOnLoad(AssetContainer.springFont);
        }
        
        /// <summary>
        /// These are load content items that must be setup independent of splash and menu and used by main.
        /// </summary>
        public void PerformFirstEssentialLoadDuringSplash()
        {
           // The world map is built first because SetUpMenu and UpdateMenu later call it without a
           // null check.
           worldmap= new WorldMap(this);
           InApP.Initialize();
            
            
            CSVReader textscsv = new CSVReader();
            // Loads saved data for slot 0 into the player created in PerformPriorityLoad. The IAP
            // container is notified only afterwards, so it sees the loaded state.
            SaveLoad.LoadScores(localplayer, 0, false);
            localplayer.iapusercontainer.PlayerJustLoaded();
            SollenexApple.mInstance.InitMetrics(this);
            // The optional load hook is invoked last, once the player's saved data is already in
            // place.
            if (loadContentDele!=null)
            {
                loadContentDele.Invoke();
            }



        }


        public void PerformLoadDuringSplash()
        {
            // Sets up services, shared lookup tables and sprite data, then repairs hero levels
            // against the cap before any menu code reads them.
            DatabaseClient.Instance.Init();
            InitGPlayConnection();
            PlatformState.Checkinternet();
            ColourConverter.SetUpColourArray();
            resultsScreenObject = new ResultsScreen();

            ElementSprites.SetUpElementSprites();

            SetUpDungeonData();
            iapoverlay = new IAP_OverLayController();
            // Clamps every hero whose saved XP level is above playerLevelCap. With a cap of 50, a
            // hero saved at 53 becomes 50 with its progress into the level set to 0.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].battledata.CurrentXPLevel > GameBalancing_LevelCap.playerLevelCap)
                {

                    localplayer.heroes[i].battledata.CurrentXPLevel = GameBalancing_LevelCap.playerLevelCap;
                    // MaxHealth is recalculated after the level is lowered, so that health matches
                    // the capped level rather than the saved one.
                    localplayer.heroes[i].battledata.MaxHealth = localplayer.heroes[i].battledata.VerifyHP_T_XP(localplayer.heroes[i].herotype, true, -1);
                    localplayer.heroes[i].battledata.xpbar.resetXPToZero();
                    localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel = 0;
                }
            }
            ScrollingWorldSaveSystem.LoadSeenEnemiesStructArrayAndIndex(0);
            treasureroom = new TreasureRoom();
            AwesomeRay.SetUpAwesomeRay(); // THIS NEEDS TO BE IN HERE SINCE IT UTLIISES THE PLAYER CLASS
            dailydungeon = new DailyDungeon(localplayer);
            Exclaimation_Yellow.SetUpExclaimation_Yellow();
            // Leaves the next game state at Splash; the splash flow decides what comes after it.
            nextgamestate = GameState.Splash;
            
            
        }

        /// <summary>
        /// Rebuilds the menu each time it is entered: feature flags first, then per-visit objects,
        /// hero healing, HUD, buttons, and finally a starting menustate that depends on whether
        /// play came from the results screen.
        /// </summary>
        public void SetUpMenu()
        {

            Overworld.Mobile_SwipeToTownManager.Reset();
            
            RiskyTowerActive = false;
            // Looks for newly revealed world map areas only when the overworld town isn't being
            // viewed and no customization mode other than map view is being forced.
            if (WorldMap.ViewingOverWorldTown == false)
            {
                if (forcemenustatetoThis == CustomizationMode.None || forcemenustatetoThis == CustomizationMode.ForceToMapView)
                {
                    worldmap.CheckWorldMapNewAreaReveal(GameFont);
                }
            }
            // Flags are recomputed before any screen object is built, so each new object sees the
            // current progress.
            EnableAndDisableFeratures();


            // The poison effect is created once and kept across menu visits, whereas the heading,
            // portraits and select screen below are recreated on every call.
            if (poisoneffect == null)
            {
                poisoneffect = new PoisonDeathEffect();
            }



            ScreenHeading = new ScreenHeadingController();
            CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = -1;

            partyportraits = new PartyPortraits();

            character_monsterSelectScreen = new Character_MonsterSelectSceen();
            paintedcharacter.SetUpPaintedCharacter(localplayer.heroes[SelectedLocalPlayerID].herotype, true);

            DailyDungeon.DailyDungeonActive = false;
            dailydungeon.ActivateDailyDungeonButton(true,localplayer);


            // Restores every non-null hero to full health and reapplies its unlocks. For heroes
            // with an index below TotalNumberOfHeroes, it also scans the assigned pet slots to
            // raise the static high-water mark Stat_HighestLevelMonsterTrainedTo.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {

                if (localplayer.heroes[i] != null)
                {

                    localplayer.heroes[i].battledata.Health = localplayer.heroes[i].battledata.MaxHealth;
                    localplayer.heroes[i].battledata.characterhealthbar.SetHealthBarToFull();

                    localplayer.heroes[i].battledata.characterhealthbar.ResetHealthBarForGame(localplayer.heroes[i]
                       .battledata);
                    localplayer.heroes[i].SetUpUnlocksAfterLoad();
                    if (i < TotalNumberOfHeroes)
                    {
                    for (int j = 0; j < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                    {
                        // A negative entry marks an empty party slot. Any other entry is an index
                        // into that hero's PetMonsters.
                        if (localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j]>-1)
                        {
                            var monsterPetLevel = localplayer.heroes[i].PetMonsters[localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[j]].
                                petmonster.battledata.CurrentXPLevel;
                            // Only raises the stat, never lowers it. With assigned pets at levels
                            // 7 and 12 and a stored value of 10, it ends at 12.
                            if (monsterPetLevel>Player.Stat_HighestLevelMonsterTrainedTo)
                            {
                                Player.Stat_HighestLevelMonsterTrainedTo = monsterPetLevel;
                            }
                        }
                    }

                    }
                }

                

            }

            ResetDiceRollingHUDForMenu();

            // The scrolling background is kept across visits and built only the first time, using
            // the shared Rnd.
            if (scrollingbackgroundformenu == null)
            {
                scrollingbackgroundformenu = new ScrollingBackground(Rnd);
            }

            // Draws a fixed region of the sprite sheet at a third of PixelScale, starting at (50,
            // 130).
            Logo = new GameObject();
            Logo.DrawtoRectangle = true;
            Logo.DrawRect = new Rectangle(752, 64, 115, 90);
            Logo.vLocation = new Vector2(50, 130);
            Logo.scale = PixelScale * 0.33f;

            SetLogoLerp(true, false);
            // Clears the tutorial unless it is on one of these five menu steps. Those steps
            // continue across a menu rebuild, and any other step is dropped.
            if (tutorialmode != ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen
                && tutorialmode != ActiveTutorialMode.Menu_TownRevealGoBackToMap
                && tutorialmode != ActiveTutorialMode.Menu_TownReveal_IntroduceTown &&
                tutorialmode != ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap &&
                tutorialmode != ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse
            )
            {
                tutorialmode = ActiveTutorialMode.None;
            }

            DrawCustomizationName = true;
            DrawDiceDescriptions = true;
            BlockDiceSwapTaps = false;
            BlockTapsOnDiceSlots = false;
            MenuTutorialCounter = 0;
            // Two buttons share one position, centred horizontally at a Y of 2000, with text
            // shrunk to 70 percent. They move with a lerp speed multiplier of 2.3.
            MonsterSwapButtons = new FramedButton[2];
            MonsterSwapButtons[0] = new FramedButton(ButtonResult.SelectMonster,
                new Vector2(ReferenceScreenRes.X * 0.50f, 2000), false, 0, 0.9f, false,
                0, true, false, false, false, localplayer);
            MonsterSwapButtons[0].ButtonText.scale *= 0.7f;
            MonsterSwapButtons[1] = new FramedButton(ButtonResult.SwapMonster,
                new Vector2(ReferenceScreenRes.X * 0.50f, 2000), false, 0, 0.9f, false,
                0, true, false, false, false, localplayer);
            MonsterSwapButtons[1].ButtonText.scale *= 0.7f;
            MonsterSwapButtons[0].LerpSpeedMultiplier = 2.3f;
            MonsterSwapButtons[1].LerpSpeedMultiplier = 2.3f;
            // Mode buttons are left out when the menu is heading to the title screen or handling a
            // quit.
            if (NextMenuState != MenuState.TitleScreen && NextMenuState != MenuState.PlayerQuitGame)
            {
                SetUpModeButtons();
            }

            MenuTimer = 0;
            menustatusbar = new MenuStatusBar();
            ClearScreenColour.SetUpForTitleScreen(scrollingbackgroundformenu);
            

            DiceHudOffset = Vector2.Zero;

            // The reroll offset is snapped straight to its target, so the dice HUD doesn't animate
            // into place when the menu opens.
            Dice.BeginLerp(false);
            Dice.ReRollOffset = Dice.TargetReRollOffset;


            CheckMenuTutorial();
            localplayer.heroes[SelectedLocalPlayerID].ResetForMenu();

            AllowItemSelection = true;
            AllowHeroItemSlotSelection = true;
            AllowItemAssignemnt = true;
            Player.SetUpMonstersSeenCount(localplayer.MonstersSeenOrCaptured);
            // A fresh entry goes to the title screen, or keeps the quit state. Coming back from
            // results skips the title, sets up the sub-menu and zooms the map out instead.
            if (CameFromResultsScreen == false)
            {
                character_monsterSelectScreen.SetUpCaharacterMonsterSelectScreen(partyportraits, NextMenuState,
                    localplayer, localplayer.heroes[SelectedLocalPlayerID], ref SelectedLocalPlayerID,GameFont);
                worldmap.ResetForMenu(localplayer,partyportraits,this);
                if (NextMenuState == MenuState.PlayerQuitGame)
                {
                    // Leaving menustate at PlayerQuitGame makes the next UpdateMenu run its
                    // one-time quit handling.
                    menustate = MenuState.PlayerQuitGame;
                }
                else
                {
                    // Both the current and the next state are set to TitleScreen, so the title
                    // screen doesn't immediately switch to some other state.
                    menustate = MenuState.TitleScreen;
                    NextMenuState = MenuState.TitleScreen;
                    
                }

                titlescreen = new TitleScreen(SplashMngr);
            }
            else
            {
                setupsubmenubuttons(0);
                worldmap.ZoomoutForMenuStartFromResults();
                character_monsterSelectScreen.SetUpCaharacterMonsterSelectScreen(partyportraits, NextMenuState,
                    localplayer, localplayer.heroes[SelectedLocalPlayerID], ref SelectedLocalPlayerID,GameFont);
                //for first level when zooming out from the resilts screen you shouldn't see the map
                 
                if (tutorialmode != ActiveTutorialMode.Menu_SelectHeroes)
                {
                    // The map and town buttons are created only outside the hero-select tutorial
                    // step, so that step shows neither.
                    WorldMap.CreateMapButton(localplayer, false);
                    WorldMap.CreateTownButton(localplayer, true);
                }

            }

            // Clearing the flag makes the next call take the fresh-entry path unless the results
            // screen sets it again.
            CameFromResultsScreen = false;
            if (worldmap != null)
            {
                worldmap.CheckButton(this);
            }


        }

        /// <summary>
        /// Derives the feature flags from the static per-area progress arrays
        /// Player.CompletedLevelsPerArea and UnlockedLevelsPerArea. Each feature opens once a
        /// threshold in one area is reached. A new save with nothing completed gets the status bar,
        /// character-select clicks and town map disabled.
        /// </summary>
        private void EnableAndDisableFeratures()
        {
            feature_SolleviaButtonDisabled = false;
            OLD_Feature_MonsterHunterDisabled = true;
            
            // When area 0 has no completions, the Phoenix-and-coins flag isn't assigned and keeps
            // whatever value it already had.
            if (Player.CompletedLevelsPerArea[0]==0)
            {
                Feature_MenuStatusBarFullyDisabled = true;
                Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = true;
            }
            else if(Player.CompletedLevelsPerArea[0]==1)
            {
                Feature_MenuStatusBarFullyDisabled = false;
                Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = true;
                Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins = false;
            }
            else
            {
                Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins = false;    
                Feature_MenuStatusBarFullyDisabled = false;

                Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed = false;
                
            }
            if (Player.UnlockedLevelsPerArea[1]==0)
            {
                Feature_Customization_DiceCustomizationDisabled = true;
            }
            else
            {
                Feature_Customization_DiceCustomizationDisabled = false;

                
            }

            // The monster hunter building opens after one completion in area 1. Capture dice use
            // the same threshold, written as <= 0.
            if (Player.CompletedLevelsPerArea[1]>=1)
            {
                MonsterHunterBuildingDisabled = false;

            }
            else
            {
                MonsterHunterBuildingDisabled = true;

            }
            if (Player.CompletedLevelsPerArea[1] <= 0)
            {
                Feature_Customization_CaptureDiceDisabled = true;
            }
            else
            {
                Feature_Customization_CaptureDiceDisabled = false;

                
            }
            
            
        FeatureEnabled_CoinAutoCollect = false;
        Platform_WebPlayer = false;
        Feature_TownHintUIDisabled = false;
        if (Player.CompletedLevelsPerArea[0] == 0)
        {
            Feature_TownMapDisabled = true;
        }
        else
        {
            Feature_TownMapDisabled = false;
        }
        // The train shop needs 6 completions in area 0; with 5 it stays disabled.
        if (Player.CompletedLevelsPerArea[0] < 6)
        {
            Feature_TrainShopIsDisabled = true;
        }
        else
        {
            Feature_TrainShopIsDisabled = false;
        }
        //Fature_MinerForUncutDiceHasBeenNotBeenFoundYet
        if (Player.CompletedLevelsPerArea[1] >= 2)
        {
            // This flag has the inverted sense: false means the miner has been found, and that
            // happens from 2 completions in area 1.
            Fature_MinerForUncutDiceHasBeenNotBeenFoundYet = false;
        }
        else
        {
            Fature_MinerForUncutDiceHasBeenNotBeenFoundYet = true;
        }
        //Feature_MonsterFreedom_releasesystemDisabled
        if (Player.CompletedLevelsPerArea[0] <= 3)
        {
            Feature_MonsterFreedom_releasesystemDisabled = true;
                                                            
        }
        else
        {
            Feature_MonsterFreedom_releasesystemDisabled = false;
        }
        //Feature_ZangiefAutoHintButtonInLevelSelectDisabled
        if (Player.UnlockedLevelsPerArea[1] == 0)
        {
            Feature_ZangiefAutoHintButtonInLevelSelectDisabled = true;

        }
        else
        {
            Feature_ZangiefAutoHintButtonInLevelSelectDisabled = false;


        }
        // The architect's office opens if either area 3 has more than 1 unlocked level or area 2
        // has more than 3.
        if (Player.UnlockedLevelsPerArea[3]>1 || Player.UnlockedLevelsPerArea[2] > 3 )
        {
            Feature_ArchitectsOfficeIsDisabled = false;
        }
        else
        {
            Feature_ArchitectsOfficeIsDisabled = true;
        }

        // Two separate thresholds in area 1 apply: the dice smasher customization opens at 2
        // completions and dice smashing at 3.
        if (Player.CompletedLevelsPerArea[1] <= 1)
        {
            Feature_Customization_DiceSmasherDisabled = true;
        }
        else
        {
            Feature_Customization_DiceSmasherDisabled = false;


        }

        if (Player.CompletedLevelsPerArea[2] < 1)
        {
            Feature_Customization_ItemCustomiation_Disabled = true;
        }
        else
        {
            Feature_Customization_ItemCustomiation_Disabled = false;
        }

        //  g_isStaminaEnabled
        if (g_isStaminaEnabled)
        {
            // Stamina's disabled flag is assigned only when g_isStaminaEnabled is set; otherwise
            // it keeps its previous value.
            if (Player.UnlockedLevelsPerArea[0] ==0)
            {
                Feature_SP_Stamina_Disabled = true;
            }
            else
            {
                Feature_SP_Stamina_Disabled = false;
            }
        }

        if (Player.CompletedLevelsPerArea[1]<3)
        {
            Features_DiceSmashingDisabled = true;
        }
        else
        {
            Features_DiceSmashingDisabled = false;
        }

        if (Player.CompletedLevelsPerArea[0]>1)
        {
            Feature_RiskyDiceDisabled = false;
        }
        else
        {
            Feature_RiskyDiceDisabled = true;
        }

        // Fusing needs 7 completions in area 1.
        if (Player.CompletedLevelsPerArea[1]>=7)
        {
            Feature_Enhance_FuseDisabled = false;
        }
        else
        {
            Feature_Enhance_FuseDisabled = true;
        }
        
        //Feature_HypperMonstersDisabled
        if (Player.UnlockedLevelsPerArea[1] > 0)
        {
            Feature_HypperMonstersDisabled = false;
        }
        else
        {
            Feature_HypperMonstersDisabled = true;
        }

        // Platform_WebPlayer is assigned false earlier in this method, so this always takes the
        // else branch.
        if (Platform_WebPlayer)
        {
            feature_RateOurGameEnabled = false;
        }
        else
        {
            feature_RateOurGameEnabled = true;
        }
        }


        /// <summary>
        /// Rebuilds the dice-rolling HUD for the menu: sets the frame draw rectangle, makes a new
        /// HudFrame, then sets up the customization and dice HUDs and a fresh objective bar.
        /// </summary>
        public void ResetDiceRollingHUDForMenu()
        {
            DiceRollingHUD.SetDiceRollingHUDFrameDrawRect(false,false,false,localplayer,SelectedLocalPlayerID);
            HUDFrame = new HudFrame();
            // The frame is moved up by HeroCustomizationDiceHudOffset, since Y grows downward in
            // screen coordinates.
            HUDFrame.vLocation.Y -= HeroCustomizationDiceHudOffset;
            SetCustomizationHUD(false,true,false);
            setupDiceRollingHUD(true);
            ObjectiveBar = new GameObject();
            ObjectiveBar.DrawRect = WhitePixelRect;
            ObjectiveBar.DrawtoRectangle = true;
        }



        public void SetMonsterPediaPageButtons(bool BringOn, bool DoNotAffectButtonOnscreen,bool IAPButtonOnly)
        {
        }
        
        
        /// <summary>
        /// <para>Handling the data and interface for the over world screen,monster screen - includes additional reset </para>
        /// </summary>
        public void UpdateMenu()
        {
                // Runs every menu frame. Shared animation and timers update first, then the
                // menustate-specific logic; the quit handling may rebuild the whole menu
                // mid-frame.
                Overworld.Mobile_SwipeToTownManager.UpdateDragSwapToMap(DragActive, DragVectorThisFrame, SwipeRight,
                SwipeLeft, DeltaTime, this,MultTouchTouchLocations);

                // One-shot request: places the zoom origin at 0.625 of the reference height. For a
                // height of 1080 that is 540 + 135 = 675.
                if (ResetVertical)
            {
                ResetVertical = false;
                VerticulOrigingHeightOffset = 0.125f;
                ZoomOrigin.Y = (ReferenceScreenRes.Y *  0.5f) + (ReferenceScreenRes.Y * VerticulOrigingHeightOffset);

            }
            StaminaManager.UpdateHeroStaminaTimerAndStatus(localplayer);


            paintedcharacter.UpdatePaintedCharacter(DeltaTime);
            updatelogolerp();
            if (scrollingbackgroundformenu != null)
            {
                scrollingbackgroundformenu.UpdateScrollingBackGround(DeltaTime);
            }





            UpdateMenuTutorial();
            CustomizationUpgradeColour.UdateCustomizeHighlightColour(DeltaTime);
            Exclaimation_Yellow.UpdateExlaim(DeltaTime);
            // MenuTimer accumulates frame time from the 0 that SetUpMenu gives it.
            MenuTimer = MenuTimer + DeltaTime;

            if (HUDFrame != null)
            {
                HUDFrame.UpdateColours(DeltaTime);

            }

            DiceRollingHUD.UpdateColours(DeltaTime);
            // Menu buttons and the purchase screen are only updated once a player exists.
            if (localplayer!=null)
            {
                UpdateMenuButtons(localplayer);
                purchasescreen.UpdatePurchaseScreen(MultiTouchTapArray, DeltaTime, localplayer, Gamedice, Rnd,SelectedLocalPlayerID);
               
            }

            ScreenHeading.UpdateScreenHeader(DeltaTime);

            // Runs once per quit. SetUpMenu leaves menustate at PlayerQuitGame on this path, and
            // forcing TitleScreen right afterwards stops the block running again next frame.
            if (menustate == MenuState.PlayerQuitGame)
            {
                
                SetUpMenu();
                menustate = MenuState.TitleScreen;
                NextMenuState = MenuState.TitleScreen;
                if (WorldMap.BackToMapButton != null)
                {
                    WorldMap.BackToMapButton.LerpOffScreen();
                    WorldMap.BackToMapButton.UpdateButton(MultiTouchTapArray, 10f);
                }
                // The button lists are replaced before the transition call and the sub-menu list
                // is emptied, so no old buttons stay active.
                framedbuttons = new List<FramedButton>();
                submenubuttons = null;
                TransitionButtonsBakToOrigin(framedbuttons);
                submenubuttons = new List<FramedButton>();
                // A return flagged as coming from the cloud clears the flag and skips the fight
                // metrics and stamina reset below.
                if (CameFromCloud)
                {
                    CameFromCloud = false;
                }
                else
                {

                
              // After a normal level, but not in the freedom room, or after PVP, the fight is
              // recorded and the matching stamina counter is reset for the next count.
              if (PVP_Active == false)
              {
                                if (FreedomRoomActive == false)
                                {
                                    PixelDice.Metrics.fight.SetFight(localplayer, localplayer.heroes[SelectedLocalPlayerID], monsters, false, true);
                                    StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                                }
                            }
               else
               {
                   if (PVP_Active == true)
                   {
                            PixelDice.Metrics.fight.SetFight(localplayer, localplayer.heroes[SelectedLocalPlayerID], monsters, false, true);
                            StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);
                   }
               }
                 }
      
              
            }


            // Outside the title screen, a tap reported by the status bar does something only when
            // no overlay is open. It either forces hero select or opens the inventory overlay,
            // setting the IAP location to 0.
            if (menustate != MenuState.TitleScreen)
            {
                
                bool CustomiseCharacter;
                bool noncustomizer = menustatusbar.UpdateMenuStatusBar(DeltaTime, MultiTouchTapArray, localplayer, Rnd,
                    MultiTouchTapArray,out CustomiseCharacter,this);
                if (noncustomizer == true)
                {
                    if (overlaymode == OverlayMode.None)
                    {
                        if (CustomiseCharacter == true)
                        {

                            forcemenustatetoThis = CustomizationMode.ForceToHeroSelect;
                        }
                        else
                        {
                            overlaymode = OverlayMode.InvetoryViewerSetUp;
                            Metrics.iap_Transactions.SetLocation(0);
                        }
                    }
                }
            }

            if (Logo!=null)
            {
                Logo.UpdateColours(DeltaTime);

            }


            // The title screen can change NextMenuState through its ref parameter. When that
            // becomes Quests, the menu buttons are set up that same frame.
            if (menustate == MenuState.TitleScreen)
            {
                if (titlescreen != null)
                {
                    titlescreen.UpdateTitleScreen(DeltaTime,ref NextMenuState,MultiTouchTapArray,localplayer);
                }

                if (NextMenuState==MenuState.Quests)
                {
                    SetUpMenuButtons(0);
                }
            }


            else
            {


                // In Quests, the daily dungeon button and world map update first. Opening the map
                // rebuilds the select screen, and the select screen updates only while the map
                // isn't showing.
                if (menustate == MenuState.Quests)
                {
                    bool boss=dailydungeon.UpdateDailyDungeonButton(MultiTouchTapArray, DeltaTime);
                    bool Mapaccessed = worldmap.UpdateWorldMap(DragActive, DragVectorThisFrame, MultiTouchTapArray, DeltaTime, this, localplayer, partyportraits, ref SelectedLocalPlayerID, screenfade, GameFont, ReleaseTapArray, MultTouchTouchLocations, TouchStartLocation, ref MusicMngr);
                    if (Mapaccessed)
                    {
                        character_monsterSelectScreen.SetUpCaharacterMonsterSelectScreen(partyportraits, menustate, localplayer,
                            localplayer.heroes[SelectedLocalPlayerID], ref SelectedLocalPlayerID,GameFont);
                    }
                    if (WorldMap.ViewingMapNotQuests == false)
                    {
                        bool close=character_monsterSelectScreen.
                            UpdateCharacterMonsterSelectSCreen(menustate, DeltaTime, partyportraits,
                            MultiTouchTapArray, this, localplayer.heroes[SelectedLocalPlayerID], localplayer,
                            ref SelectedLocalPlayerID, Rnd, GameFont, MultTouchTouchLocations, screenfade);
                        if (close)
                        {
                            WorldMap.BackToMapButton.LerpOffScreen();
                            
                        }
                    }
                }


                else if (menustate == MenuState.Monsters)
                {
                    // In Monsters, a tap on a grid entry records its ID, and the pedia buttons
                    // then act on that ID.
                    bool purchaseonly;
                    int idoffset;
                    bool buttontapped;
                    int MonsterID;
                    UpdateMonstersForMenu(true, out purchaseonly, out idoffset, out buttontapped, out MonsterID,Vector2.Zero);
                    if (buttontapped == true)
                    {
                        CurrentlySelectedMonsterIDFromMonsterPedia = MonsterID;
                        if (purchaseonly == false && localplayer.MonstersSeenOrCaptured[MonsterID] > 0)
                        {
                            SetMonsterPediaPageButtons(true, true, false);
                        }
                        else
                        {

                            SetMonsterPediaPageButtons(false, true, false);
                        }
                    }

                    // Only the first button that reports a tap in this frame acts; later buttons
                    // still update but are ignored.
                    bool One = false;

                    for (int cd = 0; cd < MonsterpediaButtons.Length; cd++)
                    {
                        bool TrueonTap = MonsterpediaButtons[cd].UpdateButton(MultiTouchTapArray, DeltaTime);
                        if (TrueonTap == true && One == false)
                        {
                            One = true;
                            if (MonsterpediaButtons[cd].buttonresult == ButtonResult.MonsterPediaSellCapturedMonster)
                            {

                                // Selling takes one captured monster away and adds 100 coins. When
                                // the count drops below 1, the page buttons are reset for a
                                // monster not held.
                                localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia]--;
                                localplayer.AddOrRemoveCoins(100);
                                if (localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia] < 1)
                                {
                                    SetMonsterPediaPageButtons(false, true, false);
                                }
                            }
                            else if (MonsterpediaButtons[cd].buttonresult ==
                                     ButtonResult.MonsterPediaChanceCapturedMonster)
                            {
                                // Using a captured monster for a chance battle uses one up,
                                // recolours every monster in the grid and fades into game setup.
                                // ActiveevelNow is set to 0, which none of the GetDataFor ids
                                // match.
                                CascadeCoinsWaitingToBeSpawned = 0;
                                localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia]--;
                                for (int i = 0; i < Monsters.GetLength(0); i++)
                                {
                                    for (int j = 0; j < Monsters.GetLength(1); j++)
                                    {
                                        Monsters[i, j].SetUpMonsterPediaColours(Monsters[i, j].TemplateCharacterArrayIndexID, localplayer);
                                    }
                                }

                                ActiveevelNow = 0;

                                screenfade.BeginFade(true);
                                nextgamestate = GameState.GameSetUp;
                                FromChanceScreen = true;
                            }
                            else if (MonsterpediaButtons[cd].buttonresult ==
                                     ButtonResult.MonsterPedia_BuyMonster)
                            {
                                // The monster to buy is chosen by GameBalancing, which also sets
                                // the selection override through its out parameter. The menu then
                                // moves to SetUpScreen.
                                int MonsterToBuy = GameBalancing.IAPForMonster(localplayer, Rnd,
                                    Monsters,out MonsterpediaSelectionOverrideValue);
                                CurrentlySelectedMonsterIDFromMonsterPedia = MonsterToBuy;
                                DoNotResetMonsterPediaViewOnStartPage = true;
                                menustate = MenuState.SetUpScreen;
                                SetMonsterPediaPageButtons(true, true,false);
                            }
                        }
                    }
                }
            }

            // Heroes and Options are checked after the chain above, so they run on menustate as it
            // stands once the earlier branches have possibly changed it.
            if (menustate == MenuState.Heroes)
            {
                UpdateHeroesPage();
            }
            if (menustate == MenuState.Options)
            {
                UpdateOptionsScreen(localplayer);
            }
        }



        /// <summary>
        /// This method handles the drawing for the menu including the over world , eco-house, and main menu.
        /// </summary>
        public void Drawmenu()
        {
            // Draws back to front: the background first, then the dice HUD, title screen, menu
            // buttons and state-specific content. The header, purchase screen and overlays follow,
            // with the tutorial last so it sits on top.
            scrollingbackgroundformenu.DrawScrollingBackGround(spriteBatch,AssetContainer.SpriteSheet);


            DrawCustomizationDiceHUD();
            if (menustate == MenuState.TitleScreen)
            {
                titlescreen.DrawTitleScreen(spriteBatch, AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,GameFont);
            }




            DrawMenuButtons();


            if (menustate == MenuState.Monsters)
            {
                
                DrawMonstersformenu(true, false, false, 1f, false);

                // The pedia buttons are drawn after the monsters, so they appear above the grid.
                for (int cd = 0; cd < MonsterpediaButtons.Length; cd++)
                {
                    MonsterpediaButtons[cd].DrawButton(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer, Vector2.Zero, Sengine.UltraWideSreenDownardsMultiplier);
                }
            }
            else if (menustate == MenuState.Heroes)
            {
                DrawHeroesPage();
                
            }
            else if (menustate == MenuState.Quests)
            {
                dailydungeon.DrawDailyDungeonButton(AssetContainer.pointspritebatch,HUDSheet,GameFont);
                
                worldmap.DrawWorldMap(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont,HUDSheet, AssetContainer.pointspritebatchtoplayer, AssetContainer.OverWorldSheet);
                
                
               
              
                
                
                // Mirrors UpdateMenu: the select screen is drawn over the map only while quests
                // rather than the map are showing.
                if (WorldMap.ViewingMapNotQuests == false)
                {
                character_monsterSelectScreen.DrawCharacterMonsterSelectScreenAndItems(partyportraits,
                    localplayer.heroes[SelectedLocalPlayerID], AssetContainer.pointspritebatch,
                    AssetContainer.SpriteSheet, GameFont, localplayer, HUDSheet, this,SelectedLocalPlayerID, AssetContainer.pointspritebatchtoplayer);
                }
            }
            else if (menustate == MenuState.SelectHero)
            {
                // SelectHero draws the same select screen as Quests, but without the daily dungeon
                // button or the world map.
                character_monsterSelectScreen.DrawCharacterMonsterSelectScreenAndItems(partyportraits, localplayer.heroes[SelectedLocalPlayerID], AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, localplayer,HUDSheet, this, SelectedLocalPlayerID,AssetContainer.pointspritebatchtoplayer);

            }
            else if (menustate == MenuState.Options)
            {
                DrawOptionsScreen();
            }
            ScreenHeading.DrawScreenHeader(AssetContainer.pointspritebatchtoplayer,GameFont,HUDSheet);
            purchasescreen.DrawPurchaseUpgradeScreen(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont,HUDSheet,spriteBatch,localplayer);
            DrawOverLays();

            DrawMenuTutorial();
        }

        
    }
}
