using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;

#if DESKTOP || MACOS
using System.Windows.Forms;
#endif
#if MACOS
using AppKit; 
#endif

#if (ANDROID || IOS)
using SEngine.Localization;
#endif
#if ANDROID
#endif

namespace PixelDice
{
    public partial class Game1 : Game
    {

        /* Tutorial control methods below */
        public void SetUpMonsterAssignTutorialOldMethod()
        {

            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
            {

                if (submenubuttons != null)
                {
                    foreach (FramedButton fb in submenubuttons)
                    {
                        fb.SetDisabled();
                    }
                }

                if (framedbuttons != null)
                {
                    foreach (FramedButton fb in framedbuttons)
                    {
                        fb.SetDisabled();
                    }
                }
                Feature_MenuStatusBarFullyDisabled = true;
                tutorialbox.SetUpTutorial(Localization.GetText(1194), GameFont, tutorialmode, true, new Vector2(80, 340), "XXXXXXXXXXXXXXXXXXXXXX", 4, false);
                
                if (WorldMap.BackToMapButton != null)
                {
                    WorldMap.BackToMapButton.SetDisabled();
                }
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;
                
                feature_SolleviaButtonDisabled = true;
                



            }
            else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot)
            {
               
                
                tutorialarrows = new List<TutorialArrow>();
                ScreenFadeForceDrawAlphaForMenuTutorials = 0f;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                tutorialbox.SetUpTutorial(Localization.GetText(1195) , GameFont, tutorialmode, true, new Vector2(30, 85), "XXXXXXXXX", 3.7f, false);
                DrawTutorialArrow = true;

                TutorialArrow ta = new TutorialArrow(false);
                ta.vLocation = new Vector2(326, 0);
                ta.DrawOrigin.Y = 9;
                ta.scale = PixelScale * 0.5f;

                ta.vLocation.Y += 110 * ScreenRatioUpwardsMultiplier.Y - 50;
                ta.ArrowPointsUp = true;
                tutorialarrows.Add(ta);
            }
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_Summary)
            {
                DrawTutorialArrow = false;
                ScreenFadeForceDrawAlphaForMenuTutorials = 0f;
                tutorialbox.SetUpTutorial(Localization.GetText(1197), GameFont, tutorialmode, true, new Vector2(50, 85), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                {

                    character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;



                }
            }



        }

        public void SetUpEcoHouseRevealTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap)
            {

                DoSwipeIntro();
                feature_SolleviaButtonDisabled = true;

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
            {


                tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial02_VerticalDrag, GameFont, tutorialmode, true, new Vector2(50, 85), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                DrawFingerSwipe = true;
                fingerswipeexample = new MenuTutorialFingerSwipeExample(false);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
            {

                tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial03_repairHome, GameFont, tutorialmode, true, new Vector2(50, 85), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                DrawFingerSwipe = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild)
            {
                tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial03_repairHome, GameFont, tutorialmode, true, new Vector2(50, 120), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
                DrawTutorialBox = false;
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse05_Summary)
            {
                DrawTutorialBox = true;
                tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial04_Summary, GameFont, tutorialmode, true, new Vector2(50, 120), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2)
            {
                tutorialbox.SetUpTutorial(TransitionalText.EcoTutorial04_Summary2, GameFont, tutorialmode, true, new Vector2(50, 85), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.7f, true);
            }
        }
        public void SetUpDiceBuildingTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.MenuBuildDice01)
            {
                if (localplayer.Coins < 200)
                {
                    localplayer.Coins = 200;
                }
                DrawTutorialArrow = true;

                if (submenubuttons != null)
                {
                    foreach (FramedButton fb in submenubuttons)
                    {
                        fb.SetDisabled();
                    }

                }
                if (framedbuttons != null)
                {
                    foreach (FramedButton fb in framedbuttons)
                    {
                        fb.SetDisabled();
                    }
                }
                Feature_MenuStatusBarFullyDisabled = true;
                ScreenFadeForceDrawAlphaForMenuTutorials = 0f;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
                tutorialbox.SetUpTutorial(Localization.GetText(1199), GameFont, tutorialmode, true, new Vector2(120, 340), "XXXXXXXXXXXXXXXXXXXXXX", 4, false);
                if (WorldMap.BackToMapButton != null)
                {
                    WorldMap.BackToMapButton.SetDisabled();
                }
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;
                
                feature_SolleviaButtonDisabled = true;

                for (int i = 0; i < 1; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);
                    ta.vLocation = new Vector2(73, 205);
                    ta.DrawOrigin.Y = 9;
                    ta.scale = PixelScale * 0.5f;
                    ta.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(ta);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot)
            {
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                {
                    if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType != CharacterSelectIconType.MonsterSlotActiveFull)
                    {
                        if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType != CharacterSelectIconType.MonsterSlotActiveEmpty)
                        {
                            character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
                        }
                    }
                }
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }
                DrawTutorialArrow = true;
                tutorialbox.SetUpTutorial(Localization.GetText(1200), GameFont, tutorialmode, true, new Vector2(120, 450), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, false);


                for (int i = 0; i < 2; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);
                    ta.vLocation = new Vector2(84, 689.6f);
                    ta.DrawOrigin.Y = 9;
                    ta.scale = PixelScale;
                    ta.vLocation.Y -= 46.2f;
                    if (i == 1)
                    {
                        ta.vLocation.X = 180;
                    }
                    tutorialarrows.Add(ta);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe)
            {
                DrawTutorialArrow = true;

                for (int i = 0; i < 2; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);
                    ta.vLocation = new Vector2(620, 168);
                    ta.DrawOrigin.Y = 9;
                    ta.scale = PixelScale;
                    ta.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(ta);
                }
                
                Feature_Customization_DiceCustomizationDisabled = true;
                tutorialbox.SetUpTutorial("sdsdssd", GameFont, tutorialmode, true, new Vector2(120, 450), "XXXXXXXXXXXXXXXXXX", 4, false);
                tutorialbox.ActiveForUpdate = false;
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice4_BuyPlans)
            {
                DiceShopButtons.LerpOffBackButton_ForTutorial = true;
                if (localplayer.DiceShardInventory.NormalShardCount < 3)
                {
                    localplayer.DiceShardInventory.NormalShardCount = 3;
                }

                if (localplayer.DiceShardInventory.RareShardCount < 1)
                {
                    localplayer.DiceShardInventory.RareShardCount = 1;
                }

                tutorialbox.SetUpTutorial(Localization.GetText(1201), GameFont, tutorialmode, true, new Vector2(120, 150), "XXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, false);
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen)
            {

                DrawTutorialArrow = true;

                for (int i = 0; i < 2; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);
                    ta.vLocation = new Vector2(620, 168);
                    ta.DrawOrigin.Y = 9;
                    ta.scale = PixelScale;
                    ta.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(ta);
                }
                Feature_Customization_DiceCustomizationDisabled = true;
                tutorialbox.SetUpTutorial(Localization.GetText(1204), GameFont, tutorialmode, true, new Vector2(30, 160), "XXXXXXXXXXXXXXXXXX", 4, false);
            }
            else if (tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
            {
                DrawTutorialArrow = true;
                TutorialArrow ta = new TutorialArrow(false);
                ta.vLocation = new Vector2(280, 490);

                ta.DrawOrigin.Y = 9;
                ta.scale = PixelScale;

                ta.vLocation.Y -= 46.2f;
                tutorialarrows.Add(ta);
                tutorialbox.SetUpTutorial(Localization.GetText(2073), GameFont, tutorialmode, true, new Vector2(50, 100), "XXXXXXXXXXXXXXXXXX", 4, false);
                DrawTutorialArrow = true;
            }
        }
        public void SetUpCaptureDiceTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
            {
                tutorialbox = new TutorialBox();
                if (g_isStaminaEnabled == true)
                {
                    Feature_SP_Stamina_Disabled = true;
                }
                DisableAllTheShitOnTheMenu();
                

                DrawTutorialArrow = true;
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1205), GameFont, tutorialmode, true, new Vector2(60, 320), "XXXXXXXXXXXXXXXXXXXXXX", 4, false);
                for (int i = 0; i < 1; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);
                    ta.vLocation = new Vector2(73, 205);
                    ta.DrawOrigin.Y = 9;
                    ta.scale = PixelScale * 0.5f;
                    ta.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(ta);
                }
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
            }

            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
            {
                
                
                
                tutorialbox.SetUpTutorial(Localization.GetText(1206), GameFont, tutorialmode, true, new Vector2(120, 350), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, false);
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);

                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
                {
                    if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType != CharacterSelectIconType.MonsterSlotActiveFull)
                    {
                        if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].IconType != CharacterSelectIconType.MonsterSlotActiveEmpty)
                        {
                            character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = true;
                        }
                    }
                }
                for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = true;
                }
                TutorialTimer = 1f;
                Feature_Customization_DiceCustomizationDisabled = true;

                DrawTutorialArrow = true;

                for (int i = 0; i < 1; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);
                    ta.scale = PixelScale;
                    ta.vLocation.Y = 520;
                    ta.vLocation.X = 870;
                    tutorialarrows.Add(ta);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice)
            {
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1207), GameFont, tutorialmode, true, new Vector2(50, 40), "XXXXXXXXXX", 4, true);
                
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary)
            {
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
                TutorialTimer = 0.3f;
                tutorialbox.SetUpTutorial(Localization.GetText(1208), GameFont, tutorialmode, true, new Vector2(40, 40), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);
            }
        }
        public void SetUpDiceSmasherTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
            {
                TutorialTimer = 0.5f;
                tutorialbox.SetUpTutorial(Localization.GetText(1209), GameFont, tutorialmode, true, new Vector2(40, 220), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);
                DrawTutorialArrow = true;
                TutorialArrow ta = new TutorialArrow(false);
                ta.scale = PixelScale;
                ta.vLocation.Y = 95;
                ta.vLocation.X = 510;
                ta.FlipArrow();
                tutorialarrows.Add(ta);

                if (localplayer.UncutDiceCount == 0)
                {
                    UncutDice.AddUncutDice(1, localplayer);
                }
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                TutorialTimer = 0.5f;
                tutorialbox.SetUpTutorial(Localization.GetText(1212), GameFont, tutorialmode, true, new Vector2(160, 550), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.3f;
                DrawTutorialArrow = true;

                TutorialArrow ta = new TutorialArrow(false);
                ta.scale = PixelScale;
                ta.vLocation.X = 850;
                ta.vLocation.Y = 410;
                ta.FlipArrow();
                tutorialarrows.Add(ta);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1211), GameFont, tutorialmode, true, new Vector2(100, 80), "XXXXXXXXXXXXXXXXXXXXXX", 4, true);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher4_TapSmash)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1212), GameFont, tutorialmode, true, new Vector2(100, 80), "XXXXXXXXXXXXXXXXXXXXXX", 4, true);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary)
            {
                DiceSmasher.DisableButtonsForDiceSmasher = true;
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1213), GameFont, tutorialmode, true, new Vector2(150, 150), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);
            }
        }

        public void SetUpAssignItemsTutorial()
        {
            if (tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter)
            {
                bool HasItems = false;
                for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
                {
                    if (localplayer.ItemsCollected_Unassigned[i] > 0)
                    {
                        HasItems = true;
                    }
                }

                if (!HasItems)
                {
                    localplayer.ItemsCollected_Unassigned[3] = 1;
                }
                Feature_Customization_CaptureDiceDisabled = true;
                Feature_Customization_DiceCustomizationDisabled = true;
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1221), GameFont, tutorialmode, true, new Vector2(60, 320), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);
                DisableAllTheShitOnTheMenu();


                for (int i = 0; i < 1; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);
                    ta.vLocation = new Vector2(73, 205);
                    ta.DrawOrigin.Y = 9;
                    ta.scale = PixelScale * 0.5f;
                    ta.vLocation.Y -= 46.2f;
                    tutorialarrows.Add(ta);
                }
                CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems)
            {
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1222), GameFont, tutorialmode, true, new Vector2(120, 440), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);

                for (int i = 0; i < 1; i++)
                {
                    TutorialArrow ta = new TutorialArrow(false);

                    ta.DrawOrigin.Y = 9;
                    ta.scale = PixelScale;
                    ta.vLocation.Y = ReferenceScreenRes.Y - 110; 
                    ta.vLocation.X = 585;
                    tutorialarrows.Add(ta);
                }

            }
            else if (tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
            {
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1223), GameFont, tutorialmode, true, new Vector2(70, 330), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);

                
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_Items04_TapEmptyItemSlot)
            {
                TutorialTimer = 1f;
                tutorialbox.SetUpTutorial(Localization.GetText(1223), GameFont, tutorialmode, true, new Vector2(150, 150), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4, true);

            }
        }
        /* Tutorial control methods end*/

        /// <summary>
        /// Forces menu state.
        /// </summary>
        public void UpdateForceMenuState()
        {
            if (gamestate == GameState.Menu)
            {
                if (forcemenustatetoThis != CustomizationMode.None)
                {
                    if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower &&
                        forcemenustatetoThis != CustomizationMode.ForceToLevelSelect &&
                        forcemenustatetoThis != CustomizationMode.ForceToTownView)
                    {
                        WorldMap.ActiveAreainWorldMap = WorldMapZone.NearbyVillage;
                    }

                    OverlayExiting = false;
                    if (forcemenustatetoThis == CustomizationMode.ForceToMapView)
                    {

                        ForceToMapView();


                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToTownView)
                    {
                        ForceToMapView();
                        ForceToTownView();

                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToLevelSelect)
                    {
                        ForceToMapView();
                        ForceToLevelSelect();
                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToHeroSelect)
                    {
                        ForceToMapView();
                        ForceToLevelSelect();
                        ForceToFocussedOnHeroCharacter();
                    }
                    else if(forcemenustatetoThis == CustomizationMode.ForceToHuntersHouse)
                    {
                        overlaymode = OverlayMode.MonsterHunterScreenSetUp;
                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterSelect)
                    {
                        ForceToMapView();
                        ForceToLevelSelect();
                        ForceToFocussedOnHeroCharacter();
                        for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                        {
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].SelectedForSwap = false;
                        }
                        if (CharacterSelect.SelectedPetMonsterControllerID == -1)
                        {
                            CharacterSelect.SelectedPetMonsterControllerID = 0;
                        }

                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].SelectedForSwap = true;



                        CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;
                        character_monsterSelectScreen.characterselect.SelectMonster_ThenFocusToMonser(CharacterSelect.SelectedPetMonsterControllerID, localplayer, SelectedLocalPlayerID, this, false, true, character_monsterSelectScreen.characterselect);



                        character_monsterSelectScreen.characterselect.SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, CharacterSelect.SelectedPetMonsterControllerID);
                        character_monsterSelectScreen.characterselect.NewGridIconSelectOnMonsterGrid(CharacterSelect.SelectedPetMonsterControllerID, localplayer, SelectedLocalPlayerID, this);
                        character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected = true;



                        CameFromForceStateForOverrideMonsterGrid = true;
                        HeroSelectedForCustomizationRatherThanMonster = false;
                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToEmptyMonsterSlot)
                    {
                        ForceToMapView();

                        ForceToLevelSelect();

                        ForceToFocussedOnHeroCharacter();



                        int EmptySlot = GetEmptySlot();

                        ForceToEmptyMonsterSlotForThisHero(EmptySlot + 1, false);
                        HeroSelectedForCustomizationRatherThanMonster = false;
                        CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = false;
                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterSlot)
                    {
                        ForceToMapView();

                        ForceToLevelSelect();

                        ForceToFocussedOnHeroCharacter();

                        int EmptySlot = GetEmptySlot();

                        ForceToEmptyMonsterSlotForThisHero(EmptySlot + 1, false);



                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToHeroDiceSelect)
                    {
                        ForceToMapView();
                        ForceToLevelSelect();
                        ForceToFocussedOnHeroCharacter();

                        CreateDiceSelect();
                    }

                    else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelectForMonsterWithoutDice)
                    {
                        ForceToMapView();

                        ForceToLevelSelect();

                        ForceToFocussedOnHeroCharacter();



                        DiceSlotToAutoSelect = 3;


                        CharacterSelect.SelectedPetMonsterControllerID = PetMonstersIndex_toShow;

                        for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                        {
                            if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == PetMonstersIndex_toShow)
                            {
                                PetMonstersActiveMonsterSlot_toSelect = i;
                            }
                        }

                        CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;
                        if (PetMonstersIndex_toShow < 0)
                        {
                            PetMonstersIndex_toShow = 0;
                        }
                        if (PetMonstersActiveMonsterSlot_toSelect < 0)
                        {
                            PetMonstersActiveMonsterSlot_toSelect = 0;
                        }

                        CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
                        ForceToEmptyMonsterSlotForThisHero(PetMonstersActiveMonsterSlot_toSelect, true);
                        CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;
                        CharacterSelect.SelectedPetMonsterControllerID = PetMonstersIndex_toShow;
                        HeroSelectedForCustomizationRatherThanMonster = false;
                        CreateDiceSelect();
                        character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected = true;
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].SelectedForSwap = true;
                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToMonsterDiceSelect)
                    {
                        ForceToMapView();
                        ForceToLevelSelect();
                        ForceToActiveCharacter();
                        CreateDiceSelect();
                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForeToCaptureDice)
                    {
                        ForceToMapView();

                        ForceToLevelSelect();

                        ForceToActiveCharacter();

                        ForceToCaptureDice();

                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToItemSelect)
                    {
                        ForceToMapView();

                        ForceToLevelSelect();

                        ForceToActiveCharacter();
                        CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
                        ForceToItemSelect();
                    }
                    else if (forcemenustatetoThis == CustomizationMode.ForceToFreeMonsterEcoView)
                    {

                        ForceToMapView();
                        ForceToLevelSelect();
                        ForceToFocussedOnHeroCharacter();
                        ForceToEmptyMonsterSlotForThisHero(1, false);
                        ForceToEcoFreedomScreen();
                    }
                    else if(forcemenustatetoThis == CustomizationMode.ForceToDNAView)
                    {
                        overlaymode = OverlayMode.FusionSetUp;
                    }

                    forcemenustatetoThis = CustomizationMode.None;

                    if (ForcedStateCameFromResultsShortCut == true)
                    {
                        UpdateMenu();
                    }
                }
            }
        }

        /// <summary>
        /// Forces to active character.
        /// </summary>
        public void ForceToActiveCharacter()
        {
            if (HeroSelectedForCustomizationRatherThanMonster == true)
            {
                ForceToFocussedOnHeroCharacter();
            }
            else
            {

                ForceToFocussedOnHeroCharacter();

                CharacterSelect.MonsterSelectedFromGrid_NotNoGRID = true;
                ForceToEmptyMonsterSlotForThisHero(CharacterSelect.SelectedPetMonsterControllerID, true);
            }
        }
        /// <summary>
        /// Gets the monster slot from town.
        /// </summary>
        /// <returns>The monster slot from town.</returns>
        public int GetMonsterSlotFromTown()
        {
            int PetMonsterSlot = 1;

            if (HeroSelectedForCustomizationRatherThanMonster == false)
            {
                for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (i == CharacterSelect_MonsterSellSystem_MonsterGrid.selectedMonsterID)
                    {
                        PetMonsterSlot = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] + 1;
                    }
                }
            }
            return PetMonsterSlot;
        }
        /// <summary>
        /// Gets the empty slot.
        /// </summary>
        /// <returns>The empty slot.</returns>
        public int GetEmptySlot()
        {
            int FreeSlot = -1;
            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] == -1)
                {
                    if (FreeSlot == -1)
                    {
                        FreeSlot = i;
                    }
                }
            }
            if (FreeSlot == -1)
            {
                FreeSlot = 0;
            }


            return FreeSlot;
        }
    }
}
