using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
using SEngine;
using PixelDice.Overworld;
using PixelDice.Leaderboards;
using SEngine.Localization;
using PixelDice.PVP_Mode;
using PixelDice.Database;


#if ANDROID
using SEngine.Social;
#endif


namespace PixelDice
{ 
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
       public  void ForceToMapView()
        {
            CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;

            if(WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !Mobile_SwipeToTownManager.SwitchingBackToTower)
            {
                WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
            }

           


            WorldMapHorizontalLocationManager.ForceReset();
            RiskyTowerActive = false;
            ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.WorldMap);
            ScreenHeading.BringOnNewScreenHeading();
            overlaymode = OverlayMode.None;
            SetUpMenu();
            worldmap.ResetForMenu(localplayer, partyportraits, this);
            NextMenuState = MenuState.Quests;
            menustate = MenuState.Quests;
            SetUpModeButtons();
            submenubuttons = new List<FramedButton>();
            MapIconButton.PositionOfrOriginalObject = new Vector2(110, 255);
        }

        void ForceToTownView()
        {
            WorldMap.ForceToTownMap = true;
            CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu = 0f;
        }

        void ForceToLevelSelect()

        {
            ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LevelSelect);
            ScreenHeading.BringOnNewScreenHeading();

            for (int a = 0; a < WorldMap.NumberOfAreas; a++)
            {
                worldmap.MapIcons[a].SetZoomIn(false);
            }

            for (int j = 0; j < worldmap.Island.Length; j++)
            {
                worldmap.Island[j].SetAlpha(true, 0.2f, 0, 0);
                worldmap.Island[j].SetAlpha(false, 0, 0, 0);
                worldmap.Island[j].SetAllColours(1, 1, 1);
            }

            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Arena || WorldMap.ActiveAreainWorldMap == WorldMapZone.DailyDungeon || (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower && !Mobile_SwipeToTownManager.SwitchingBackToTower))
            {
                WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
            }

            WorldMap.PerformZoomInActionsThatAreSharedWithBackFromCharacterSelect(this, localplayer);
            PVP_Active = false;

            if (CharacterSelect_Customization_OKButton.OKButton != null)
            {
                CharacterSelect_Customization_OKButton.OKButton.enabled = false;

            }
            CharacterSelect_Customization_OKButton.ForceOffScreen();

            for (int z = 0; z < WorldMap.NumberOfAreas; z++)
            {
                worldmap.MapIcons[z].UpdateScaleAndColou(100);
                worldmap.MapIcons[z].scale = worldmap.MapIcons[z].TargetScale;
            }

            CharacterSelect.customizationController.diceHUDcontroller.ResetFromTappingMapIcon();
        }

        private void ForceToFocussedOnHeroCharacter()
        {
            CharacterSelect.JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
            }
            CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = false;
            character_monsterSelectScreen.characterselect.FocusToHero(localplayer, ref SelectedLocalPlayerID, this,false);

            WorldMap.BackToMapButton.LerpOffScreen();


            CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);

        }

        public void ForceToEcoFreedomScreen()
        {
            ForceToMonsterSell = true;
        }

        void ForceToCaptureDice()
        {
            CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
            CharacterSelect.BeginTransition_ForcedFromOKButton = true;
            CharacterSelect.customizationController.customizationMode = CustomizationMode.CaptureDiceViewSetUp;
            CustomizationController.ForceResetOfCaptureDiceScreen = true;
        }


public  void ForceToItemSelect()
        {
            CharacterSelect.BeginTransition_ForcedFromOKButton = true;
            ItemsScreen_ItemGrid.SelectedItemID =0;
            CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = true;
            int ItemInt1 = -1;
            ItemSelect_ffNewItem.NoItemSelectedOnGrid = false;

            bool HasFoundFirstItemThatExits = false;
            int FirstItemID = -1;
            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items.Length; j++)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[j].ItemID > 0)
                    {
                        if (!HasFoundFirstItemThatExits)
                        {
                            FirstItemID = localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[j].ItemID;
                            HasFoundFirstItemThatExits = true;
                        }
                    }
                    else
                    {
                        if (ItemInt1 == -1)
                        {
                            ItemInt1 = j;
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items.Length; j++)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[j].ItemID > 0)
                    {
                        if (!HasFoundFirstItemThatExits)
                        {
                            FirstItemID = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[j].ItemID;
                            HasFoundFirstItemThatExits = true;
                        }
                    }
                    else
                    {
                        if (ItemInt1 == -1)
                        {
                            ItemInt1 = j;
                        }
                    }
                }
            }
            if (ItemInt1 == -1)
            {
                CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = 0;
                ItemSelect_ffNewItem.NoItemSelectedOnGrid = true;
                CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                CharacterSelect.SelectedItemForCustomizationID = FirstItemID;
            }
            else
                CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = ItemInt1;
            CharacterSelect.customizationController.customizationMode = CustomizationMode.SelectItemsSetUp;
        }


        public  void ForceToEmptyMonsterSlotForThisHero(int ThisIsTheIndexFromTheSlots, bool UseGridForIndex = false)
        {
            character_monsterSelectScreen.characterselect.gridstateController = StatesForCharacterSelectGrid.GridMonsterSelectComingOn;
            character_monsterSelectScreen.characterselect.SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, CharacterSelect.SelectedPetMonsterControllerID);


            for (int a = 0; a < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; a++)
            {
                character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[a].HotSelected = false;
                character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[a].Selected = false;

            }
            for (int a = 0; a < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; a++)
            {
                character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[a].Selected = false;
                character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[a].HotSelected = false;
            }

            CharacterSelect.SelectedPetMonsterControllerID = CharacterSelect.SelectedPetMonsterControllerID;
            character_monsterSelectScreen.characterselect.SelectMonster_ThenFocusToMonser(ThisIsTheIndexFromTheSlots - 1, localplayer, SelectedLocalPlayerID, this, false,true, character_monsterSelectScreen.characterselect);

            if (ThisIsTheIndexFromTheSlots >= 0)
            {
                if (UseGridForIndex)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[ThisIsTheIndexFromTheSlots].HotSelected = true;
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[ThisIsTheIndexFromTheSlots].Selected = true;
                }
                else
                {
                    if (ThisIsTheIndexFromTheSlots < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length)
                    {
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[ThisIsTheIndexFromTheSlots].HotSelected = true;
                    }
                }
            }
            if (!UseGridForIndex)
                CharacterSelect.SelectedPetMonsterControllerID = ThisIsTheIndexFromTheSlots - 1;

            CharacterSelect.monsterSwapButtons.CycleNewButtons(PetMonstersIndex_toShow, character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID, character_monsterSelectScreen.characterselect.CharacterSelectGridIcons, localplayer.heroes[SelectedLocalPlayerID],!CharacterSelect.MonsterSelectedFromGrid_NotNoGRID);

            if (forcemenustatetoThis == CustomizationMode.ForceToEmptyMonsterSlot)
            {
                CharacterSelect.SelectedPetMonsterControllerID = -1;
                CharacterSelect.customizationController.BringOnNewCustomizationHUD(this, false, localplayer, localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[SelectedLocalPlayerID], Rnd, true);
            }
            else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterSlot)
            {

            }
            else
            CharacterSelect.customizationController.BringOnNewCustomizationHUD(this, false, localplayer, SelectedLocalPlayerID, Rnd, true);

          
        }

        public  void CreateDiceSelect()
        {
            for (int a = 0; a < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; a++)
            {
                character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[a].HotSelected = false;
                character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[a].Selected = false;

            }
            for (int a = 0; a < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; a++)
            {
                character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[a].Selected = false;
                character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[a].HotSelected = false;
            }

            bool HasSelectedDice = false;

            Diceopedia.dicetypeforviewing = DiceType.PoisonDice;
            Diceopedia.elementfordice = Element_Or_AttackType.Neutral;

            Customize_SelectDice_Controller.ForceReselectDice_ForReclickingSameSlot = true;

            CharacterSelect.customizationController.PreviousCustomizationMode = CharacterSelect.customizationController.customizationMode;
            CharacterSelect.customizationController.customizationMode = CustomizationMode.DiceSelectSetUp;

            if (forcemenustatetoThis == CustomizationMode.ForceToHeroDiceSelect)
            {

                CharacterSelect.customizationController.FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID, localplayer, CharacterSelect.customizationController.customizationMode);
                character_monsterSelectScreen.characterselect.FocusToHero(localplayer, ref SelectedLocalPlayerID, this,false);
            }
            else
            if (forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelect || forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelectForMonsterWithoutDice)

            {
                for (int a = 0; a < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; a++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[a].Selected = false;
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[a].HotSelected = false;
                }

                CharacterSelect.customizationController.FocusedHero = new Customization_FocuseHeroController(SelectedLocalPlayerID, localplayer, CharacterSelect.customizationController.customizationMode);
                character_monsterSelectScreen.characterselect.FocusToMonster(localplayer, ref SelectedLocalPlayerID, this,PetMonstersIndex_toShow,false);
                for (int a = 0; a < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; a++)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[a] == PetMonstersIndex_toShow)
                    {
                        character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[a+1].HotSelected = true;

                    }
                }
                character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[PetMonstersIndex_toShow + 1].HotSelected = true;
            }

            for (int a = 0; a < CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; a++)
            {
                CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[a].DiceSelectedForSwap = false;
            }
         
                HasSelectedDice = false;
                 for (int a = 0; a < CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList.Length; a++)
            {
                if (!HasSelectedDice)
                {
                    if (CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[a].dicetype == DiceType.EmptySlot)
                    {
                        HasSelectedDice = true;
                        CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[a].DiceSelectedForSwap = true;
                    }
                }
            }
            if (!HasSelectedDice)
            {
                CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.DiceList[0].DiceSelectedForSwap = true;
            }

            HUDItems_DisplayAndTaps.DeselectAll = true;
            ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectDice);
            character_monsterSelectScreen.characterselect.LerpCharacterSelectGridOffScreen(this, SelectedLocalPlayerID, localplayer);
            WorldMap.BackToMapButton.LerpOffScreen();
            WorldMap.BackToMapButton.UpdateButton(null, 10f);
           
            CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.BeginLerp(false, true);


            CharacterSelect.customizationController.diceHUDcontroller.DiceFrameOffsetManager.BeginLerp(false, true);
            Customization_DiceOverlayController.SpecialBooleanForBug_DefaultDhouldBeTrue = false;


            CharacterSelect.monsterSwapButtons = new CharacterSelect_MonsterSwapButtons();
            CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
           
        }

        public void SetUpPVPLobby()
        {
            SCreenTimer = 0f;
            if(UseNewPVPMode)
            {
                SetUpRevisedPVPLobby();
                return;
            }
            if (Player.Stat_AllTime_MultiplayerGamesPlayed < 1 && !ShownStartIntroForHuntingGrounds)
            {
                overlaymode = OverlayMode.HuntingGroundsIntroSetUp;
                ShownStartIntroForHuntingGrounds = true;
            }
            huntinggroundsmanager.SetUpHuntingGrounds(localplayer, SelectedLocalPlayerID,ClearScreenColour);

            PVP_NetworkEvents.GetPlayerTrophyDice();

          
            huntinggroundsmanager.leaderboardviewmanager = new LeaderboardViewManager(localplayer, GameFont);
            
         }
        public void GotMultiPlayerDataDice(PlayerDataClient.MultiPlayerDiceStruct pDData)
        {
            SignInController.PlayerDiceData = pDData;
            PVP_NetworkEvents.IsWaitingForPlayerDataDice = false;
        }
        internal static void GotOpponentDice(PlayerDataClient.MultiPlayerDiceStruct pDData)
        {
            PVP_GameManager.OpponentDataDice = pDData;
            PVP_NetworkEvents.IsWaitingForOpponenentDataDice = false;
        }
        public void UpdatePVP_Lobby()
        {
            if (UseNewPVPMode)
            {
                UpdateRevisedPVPLobby();
                return;
            }

            bool RetrieveBattleRecordBool;
            bool UpdateLeaderBoardBool;
            bool ShouldDoLastPlayedMultipPlayerCheck;
            huntinggroundsmanager.UpdateHuntingGrounds(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, ClearScreenColour, localplayer, screenfade, ref SelectedLocalPlayerID, worldmap, this, partyportraits,ref MusicMngr,out UpdateLeaderBoardBool,out RetrieveBattleRecordBool, out ShouldDoLastPlayedMultipPlayerCheck, GameFont, MultTouchTouchLocations);
        }


        public void SetUpRevisedPVPLobby()
        {
            SCreenTimer = 0f;
            WaitingForLocalPlayerPublicTrohyDice = false;
            WaitingForLocalPlayerPrivateTrophyDice = false;
            WaitingForLocalPlayerFrozenTrophyDiceCount = false;
            WaitingForLocalPlayerLastPlayedTimeStamp = false;
            if (Player.Stat_AllTime_MultiplayerGamesPlayed < 1 && !ShownStartIntroForHuntingGrounds)
            {
                overlaymode = OverlayMode.HuntingGroundsIntroSetUp;
                ShownStartIntroForHuntingGrounds = true;
                WaitingForServerTimeStamp = true;
            }

            ServerDateTime.GetServerDateTime();


            huntinggroundsmanager.SetUpHuntingGrounds(localplayer, SelectedLocalPlayerID, ClearScreenColour);
          
            GetDiceData();
            huntinggroundsmanager.leaderboardviewmanager = new LeaderboardViewManager(localplayer, GameFont);


        }
        private  void GetDiceData()
        {
            PVP_NetworkEvents.GetMultiPlayerDataDice(SignInController.mInstance.GetPlayerID(), GotMultiPlayerDataDice);
        }
       
        public void UpdateRevisedPVPLobby()
        {
            bool UpdateLeaderBoardBool;
            bool RetrieveBattleRecordBool;
            bool ShouldDoLastPlayedMultipPlayerCheck;
            huntinggroundsmanager.UpdateHuntingGrounds(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, ClearScreenColour, localplayer, screenfade, ref SelectedLocalPlayerID, worldmap, this, partyportraits, ref MusicMngr, out UpdateLeaderBoardBool, out RetrieveBattleRecordBool, out ShouldDoLastPlayedMultipPlayerCheck, GameFont, MultTouchTouchLocations);

            if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelect || HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen)
            {
                SCreenTimer += DeltaTime;
                if (SCreenTimer > 10 * 60)
                {
                    if (huntinggroundsmanager.lateralLerperToRewards.Value == 1024 && huntinggroundsmanager.lateralLerperToRewards.TargetValue==1024)
                    {
                        GetDiceData();
                        ServerDateTime.GetServerDateTime();

                        HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.WaitingForFrozenSetUp;
                        SCreenTimer = 0;
                    }
                }
            }

            if (UpdateLeaderBoardBool)
            {

               if(!huntinggroundsmanager.leaderboardviewmanager.IsPlayerTrophyDiceMatchingLeaderbaord())
                     huntinggroundsmanager.leaderboardviewmanager = new LeaderboardViewManager(localplayer, GameFont);
            }

            if (ShouldDoLastPlayedMultipPlayerCheck)
            {
                PVP_GameManager.RetrieveBattleRecord(localplayer);
            }
        }

        public void CheckTutorial(int NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles)
        {
            if (ActiveevelNow == 1 && Player.UnlockedLevelsPerArea[0] == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {


                if (CurrentRoom == 1 && gameroundstate == GameRoundState.DungeonIntro && NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 1 && tutorialIndex == 0)
                {
                    tutorialmode = ActiveTutorialMode.Welcome_ThisIsYourHero;
                    tutorialIndex++;
                    SetUpTutorial();
                }

                if (gameroundstate == GameRoundState.PlayerTurnSetUp && tutorialIndex == 1 && tutorialIndex == 1)

                {
                    tutorialmode = ActiveTutorialMode.Welcome_TheseAreTheEnemies;
                    tutorialIndex++;
                    SetUpTutorial();
                }

                if (NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 2 && tutorialIndex == 2)
                {
                    tutorialmode = ActiveTutorialMode.StopTheDice;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 3 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None)
                {
                    tutorialmode = ActiveTutorialMode.SelectTheEnemy;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 4 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None)
                {
                    drawattack = true;
                    tutorialmode = ActiveTutorialMode.PerformTheFirstAttack;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 5 && gameroundstate == GameRoundState.AITurnSetUp && tutorialmode == ActiveTutorialMode.None)
                {
                    tutorialmode = ActiveTutorialMode.EnemyFirstAttackOnPlayer;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 6 && (NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 3))
                {
                    tutorialmode = ActiveTutorialMode.EnemyRollAsManyDice;

                    SetUpTutorial();
                }
                else if (tutorialIndex == 7 && (NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 4))
                {
                    tutorialmode = ActiveTutorialMode.EnemyRollsAOne;
                    tutorialIndex++;
                    SetUpTutorial();
                }

                if (gameroundstate == GameRoundState.PlayerDiceRolling && tutorialIndex == 8 && (NoSpecialCase_DungeonSetUpBeforeMonstersComeOn_RollManyDice_StopTheDice_EnemyRoll1_Doubles == 5))
                {
                    tutorialmode = ActiveTutorialMode.PlayerRollsDouble;
                    ForceDice();
                    tutorialIndex++;
                    SetUpTutorial();
                    tutorialIndex++;
                }
            }
            else if (ActiveevelNow == -2 && Player.CompletedLevelsPerArea[0] == 2)
            {
                if (gameroundstate == GameRoundState.PlayerDiceRolling && CurrentRoom == 1 && tutorialIndex == 0)
                {
                    tutorialmode = ActiveTutorialMode.HealthDice_ForceDice;
                    ForceDice();
                    tutorialIndex++;
                    tutorialmode = ActiveTutorialMode.None;
                }
                else if (gameroundstate == GameRoundState.AIDiceRollingSetUp && CurrentRoom == 1 && tutorialIndex == 1)
                {
                    tutorialmode = ActiveTutorialMode.HealthDice_ForceAI;
                    ForceDice();
                    tutorialIndex++;
                    tutorialmode = ActiveTutorialMode.None;
                }
                else if (gameroundstate == GameRoundState.PlayerTurnSetUp && (tutorialIndex == 2))
                {
                    tutorialmode = ActiveTutorialMode.HealthDice_TakeDamage;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (gameroundstate == GameRoundState.PlayerDiceRolling && (tutorialIndex == 3))
                {
                    tutorialmode = ActiveTutorialMode.HealthDice_RollTheDice;
                    ForceDice();
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (gameroundstate == GameRoundState.PlayerAttack && (tutorialIndex == 4))
                {
                    tutorialmode = ActiveTutorialMode.HealthDice_HealthGet;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (gameroundstate == GameRoundState.PlayerDiceRolling && (CurrentRoom == 1 && tutorialIndex == 5))
                {
                    tutorialmode = ActiveTutorialMode.ForceDiceSoPlayerKills;
                    ForceDice();
                    tutorialmode = ActiveTutorialMode.None;
                }
            }
            else if (ActiveevelNow == 2 && Player.CompletedLevelsPerArea[0] == 1)
            {
                if (gameroundstate == GameRoundState.DungeonIntro && CurrentRoom == 1 && tutorialIndex == 0)
                {
                    tutorialmode = ActiveTutorialMode.CaptureMonsters;
                    tutorialIndex++;
                    SetUpTutorial();

                }
                else if (gameroundstate == GameRoundState.PlayerDiceRolling && (tutorialIndex == 1))
                {
                    tutorialmode = ActiveTutorialMode.CaptureMonsters2;
                    ForceDice();
                    tutorialIndex++;
                    SetUpTutorial();
                    tutorialIndex++;

                }
                else if (tutorialIndex == 2 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None)
                {
                    tutorialmode = ActiveTutorialMode.CaptureTheMonsters03;
                    tutorialIndex++;
                    SetUpTutorial();
                }
                else if (tutorialIndex == 3 && gameroundstate == GameRoundState.PlayerDiceRolling && tutorialmode == ActiveTutorialMode.None && CurrentRoom == 1)
                {
                    tutorialmode = ActiveTutorialMode.CaptureTheMonsters04;
                    tutorialIndex++;
                    SetUpTutorial();

                }

                else if (CurrentRoom == 2)
                {
                    tutorialmode = ActiveTutorialMode.None;
                    if (gameroundstate == GameRoundState.PlayerDiceRolling)
                        ForceDice();

                }
            }

            else if (ActiveevelNow == 5 && Player.CompletedLevelsPerArea[0] == 4)
            {

                if (gameroundstate == GameRoundState.AIDiceRollingSetUp && (tutorialIndex == 0))
                {
                    tutorialmode = ActiveTutorialMode.PoisonDice01;
                    tutorialIndex++;
                    SetUpTutorial();
                }
            }
        }



        void setUpMonstersForTutorial()
        {
            int monsterindex;
            if (ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                ItemEffectsCalculator.OverAllPercentBonus = 100.0f;

                NumberOfMonsters = 2;
                monsters = new Monster[2];

                monsterindex = 0;

                for (int a = 0; a < MonsterData.monstersdataobjects.Length; a++)
                {
                    if (MonsterData.monstersdataobjects[a] != null)
                    {
                        if (MonsterData.monstersdataobjects[a].Name == Localization.GetText(206))
                        {
                            monsterindex = a;
                        }
                    }
                }
                monsters[0] = new Monster(Rnd, 0, monsterindex, false, 0);
                ((Monster)monsters[0]).SetMonsterData(monsterindex, Rnd);
                monsters[0].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[monsterindex].StartingHealth);
                ((Monster)monsters[0]).TemplateCharacterArrayIndexID = monsterindex;


                for (int a = 0; a < MonsterData.monstersdataobjects.Length; a++)
                {
                    if (MonsterData.monstersdataobjects[a] != null)
                    {
                        if (MonsterData.monstersdataobjects[a].Name == Localization.GetText(142))
                        {
                            monsterindex = a;
                        }
                    }
                }
                monsters[1] = new Monster(Rnd, 0, monsterindex, false, 0);
                ((Monster)monsters[1]).SetMonsterData(monsterindex, Rnd);
                monsters[1].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[monsterindex].StartingHealth);
                ((Monster)monsters[1]).TemplateCharacterArrayIndexID = monsterindex;



                NewEnemiesEncounteredThisRound = 2;
                CurrentNumberOfMonstersAlive = 2;
            }
            else if (ActiveevelNow == 2 && CurrentRoom == 1 && Player.CompletedLevelsPerArea[0] == 1)
            {
                int monsterNOINTERFEREEEEE = 0;
                for (int a = 0; a < MonsterData.monstersdataobjects.Length; a++)
                {

                    if (MonsterData.monstersdataobjects[a] != null)
                    {
                        if (MonsterData.monstersdataobjects[a].Name == Localization.GetText(84))
                        {
                            monsterNOINTERFEREEEEE = a;
                        }
                    }
                }
                ItemEffectsCalculator.OverAllPercentBonus = 100.0f;

                NumberOfMonsters = 1;
                monsters = new Monster[1];
                monsters[0] = new Monster(Rnd, 0, monsterNOINTERFEREEEEE, false, 0);
                ((Monster)monsters[0]).SetMonsterData(monsterNOINTERFEREEEEE, Rnd);
                monsters[0].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[monsterNOINTERFEREEEEE].StartingHealth);
                ((Monster)monsters[0]).TemplateCharacterArrayIndexID = monsterNOINTERFEREEEEE;

                NewEnemiesEncounteredThisRound = 1;
                CurrentNumberOfMonstersAlive = 1;
            }
            else
            {
                ItemEffectsCalculator.OverAllPercentBonus = 100.0f;

                NumberOfMonsters = 1;
                monsters = new Monster[1];
                monsters[0] = new Monster(Rnd, 0, 0, false, 0);
                ((Monster)monsters[0]).SetMonsterData(3, Rnd);
                monsters[0].battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[3].StartingHealth);
                ((Monster)monsters[0]).TemplateCharacterArrayIndexID = 3;

                NewEnemiesEncounteredThisRound = 2;
                CurrentNumberOfMonstersAlive = 1;

            }



            for (int a = 0; a < monsters.Length; a++)
            {
                monsters[a].vLocation.X += (ReferenceScreenRes.X * 0.5f - monsters[a].scale * 2) * (1f / NumberOfMonsters) * a;
            }

        }
    }
}
