using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#if __ANDROID__
using Android.Widget;
#endif

using PixelDice.Overworld;
using MonoGame.Framework.Utilities;
using SEngine.Localization;

#if __ANDROID__
using PixelDice.NotificationBuilderStuff;
using Android.Runtime;
using Android.App;
using Android.OS;
using Android.Views;
using PixelDice.Inventory_and_Magic;
using PixelDice.SmashDice_Inventory;
using PixelDice.Replacement_Script.Reset_Game;
using PixelDice.Tutorial.TutorialHandling;
using PixelDice.Tutorial.Tutorial_Section_Import.Forest.Train;
using PixelDice.Tutorial.Tutorial_Section_Import.Forest.IcyElemental;
using PixelDice.Tutorial.Tutorial_Section_Import.Forest.Townsprite;
using PixelDice.Tutorial.Tutorial_Section_Import.Forest.InsaniyMode;
using PixelDice.Building.Buildings.PostBossBuildings.Intro;
#endif

namespace PixelDice
{
	public partial class Game1 : Game
	{
		#region tutorial

		public void DeactivateAssignMonsterTutorial_ViaTown(ref bool ResetTutorialToNone)
		{


			if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot)
			{

				tutorialmode = ActiveTutorialMode.Menu_AssignMonster05_Summary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster05_Summary)
			{

				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);



				for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = false;
				}

				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
				}

				feature_SolleviaButtonDisabled = false;
				Feature_MenuStatusBarFullyDisabled = false;

				Player.PlayerTutorialsComplete = 1;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)] = true;
				SaveLoad.SaveThisPlayer(localplayer, 0);
			}

		}

		public void DeactivateAssignMonsterTutorialOld(ref bool ResetTutorialToNone)
		{


			if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
			{
				tutorialmode = ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot)
			{

				tutorialmode = ActiveTutorialMode.Menu_AssignMonster_Summary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_Summary)
			{
				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);

				for (int i = 1; i < character_monsterSelectScreen.characterselect.CharacterSelectGridIcons.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectGridIcons[i].DisableTaps = false;
				}

				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
				}

				feature_SolleviaButtonDisabled = false;
				Feature_MenuStatusBarFullyDisabled = false;
				
				Player.PlayerTutorialsComplete = 1;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)] = true;
				SaveLoad.SaveThisPlayer(localplayer, 0);
			}
			
		}

		public void DeactivateEcoHouseTutorial(ref bool ResetTutorialToNone)
		{
			if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse01_SwipeToMap)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse02_ScrollToHouse)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse03_BuildHouse)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild;
				SetUpMenuTutorial();

				return;

			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse04_WaitForBuild)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse05_Summary;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse05_Summary)
			{
				ResetTutorialToNone = false;
				tutorialmode = ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_RevealEcoHouse06_Summary2)
			{

				WorldMapHorizontalLocationManager.HintActivated = false;


				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.Menu_EcoFreedomePeopleBuildHouse)] = true;
				SaveLoad.SaveThisPlayer(localplayer, 0);
				WorldMapHorizontalLocationManager.HintDeactivated = true;

				WorldMapHorizontalLocationManager.ForceUnBlockArrowForEcoHouseTutorial = true;
			}
		}

		public void DeactivateBuildDiceTutorial(ref bool ResetTutorialToNone)
		{

			if (tutorialmode == ActiveTutorialMode.MenuBuildDice01)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDIce2_TapTheDiceSlot)
			{

				tutorialmode = ActiveTutorialMode.MenuBuildDice3_Appe;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice3_Appe)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDice4_BuyPlans;
				DiceBuilder_FramedButtons.DeactivateBackButtonForTutorial = true;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice4_BuyPlans)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice5_WaitingForPlayerToExieRecipeScreen)
			{
				tutorialmode = ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice6_WaitingForPlayerToPressBuild)
			{

				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);

				DiceBuilder_FramedButtons.DeactivateBackButtonForTutorial = false;

				Feature_Customization_DiceCustomizationDisabled = false;
				for (int i = 0; i < CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter.Length; i++)
				{
					CharacterSelect.customizationController.SelectDice_Controller.CustomDiceListForSelectedCharacter[i].BlockTaps = false;
				}
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i] != null)
					{
						character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
					}
				}

				Feature_MenuStatusBarFullyDisabled = false;
				Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins = false;

				Player.PlayerTutorialsComplete = 2;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceBuildingTutorial)] = true;
				SaveLoad.SaveThisPlayer(localplayer, 0);

				WaitingForBuildScreenToExitToActivateAssignDiceTutorial = true;

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
			{

				if (WillZoonOutToMapAfterThisTutorialIsComplete == true)
				{
					WillZoonOutToMapAfterThisTutorialIsComplete = false;
					WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
					WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 1;
				}
			}
		}


		public void DeactivateCaptureDice(ref bool ResetTutorialToNone)
		{


			if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
			{
				tutorialmode = ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
			{
				tutorialmode = ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice03_BuildCaptureDice)
			{
				tutorialmode = ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice04_BuildCaptureDiceSummary)
			{
				ScreenFadeForceDrawAlphaForMenuTutorials = 0;


				Feature_Customization_DiceCustomizationDisabled = false;
				if (g_isStaminaEnabled == true)
				{
					Feature_SP_Stamina_Disabled = false;
				}
				ReenableAllThsSHitOnTheMenu(localplayer);
				for (int i = 0; i < character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID.Length; i++)
				{
					if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i] != null)
					{
						character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[i].DisableTaps = false;
					}
				}
				CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
				Player.PlayerTutorialsComplete = 3;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuCaptureDiceTutorial)] = true;
				SaveLoad.SaveThisPlayer(localplayer, 0);
			}

		}


		public void DeactivateSmashDice(ref bool ResetTutorialToNone, Player localplayer)
		{
			if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher3_TapAddDice)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher4_TapSmash;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher4_TapSmash)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher5_WaitingForSUmmary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceSmashingIn)] = true;
				Player.PlayerTutorialsComplete = 4;
				SaveLoad.SaveThisPlayer(localplayer, 0);
				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher5_WaitingForSUmmary)
			{
				tutorialmode = ActiveTutorialMode.Menu_DiceSmasher6_Summary;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher6_Summary)
			{

				ReenableAllThsSHitOnTheMenu(localplayer);
				DiceSmasher.DisableButtonsForDiceSmasher = false;


				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceSmashingIn)] = true;



				SaveLoad.SaveThisPlayer(localplayer, 0);
			}
		}
		public void DeactivateAssignItemsTutorial(ref bool ResetTutorialToNone)
		{


			if (tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter)
			{
				tutorialmode = ActiveTutorialMode.Menu_Items02_TapItems;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems)
			{
				tutorialmode = ActiveTutorialMode.Menu_Items03_TapItemToViewDetails;
				ResetTutorialToNone = false;
				SetUpMenuTutorial();

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
			{
				ReenableAllThsSHitOnTheMenu(localplayer);

				Feature_Customization_DiceCustomizationDisabled = false;
				Feature_Customization_CaptureDiceDisabled = false;
				Player.PlayerTutorialsComplete = 5;
				Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuItemsTutorial)] = true;
				SaveLoad.SaveThisPlayer(localplayer, 0);

				return;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_Items04_TapEmptyItemSlot)
			{
				if (g_isStaminaEnabled == true)
				{
					Feature_SP_Stamina_Disabled = false;
				}

				if (WillZoonOutToMapAfterThisTutorialIsComplete == true)
				{
					WillZoonOutToMapAfterThisTutorialIsComplete = false;
					WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
					WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 4;
				}
			}

		}





		void DrawCaptureDiceTutorial()
		{
			if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice01_TapHero)
			{
				if (character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID != null)
				{
					character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[0].DrawCharacterSelectIcon(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID, false, false);
				}
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_CaptureDice02_TapCaptureDice)
			{
				CharacterSelect.customizationController.diceHUDcontroller.capturedicehudcontroller.DrawCaptureDiceHUD(GameFont, AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, CharacterSelect.customizationController.diceHUDcontroller.diceoffsetmanager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, localplayer.heroes[SelectedLocalPlayerID]);
			}
		}

		void DrawDiceSmashTutorial()
		{
			if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher1_SelectInventory)
			{
				menustatusbar.DrawUncutDiceInStatisBar(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
			{
				inventoryviewer.DrawInventoryButtons(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont);
			}
		}


		#endregion

		#region map intro

		public void SetUpTownRevealTutorial()
		{
			if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
			{
				if (submenubuttons != null)
				{
					foreach (var v in submenubuttons)
					{
						v.SetDisabled();
					}
				}
				if (framedbuttons != null)
				{
					foreach (var v in framedbuttons)
					{
						v.SetDisabled();
					}
				}
				Feature_MenuStatusBarFullyDisabled = true;

				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal01, GameFont, tutorialmode, true, new Vector2(80, 340), "XXXXXXXXXXXXXXXXXXXXXX", 4f);

				feature_SolleviaButtonDisabled = true;
				WorldMap.BackToMapButton.LerpOffScreen();
				WorldMap.BackToMapButton.UpdateButton(MultiTouchTapArray, 10);
			}
		}

		public void DoSwipeIntro()
		{
			SetUpZoomBackFromLevelSelectToMap();
			Feature_TownHintUIDisabled = true;
			WorldMapHorizontalLocationManager.HintDeactivated = true;
			DrawTutorialArrow = false;
			tutorialarrows = new List<TutorialArrow>();
			tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal01, GameFont, tutorialmode, true, new Vector2(50, 160), "XXXXXXXXXXXXXXXX", 4);

			DrawFingerSwipe = true;
			fingerswipeexample = new MenuTutorialFingerSwipeExample(false);
		}

		public Vector2 GetArrowToPointAtMonsterPenLocation()
		{
			float verticalOffset = MobileDragController.TownDefaultVerticalOffset;

			Vector2 vec = new Vector2(650, verticalOffset + (440) * ScreenRatioUpwardsMultiplier.Y);

			return vec;
		}

		public static Vector2 ConvertToWorldMapLocation(Vector2 currentLocation)
		{
			Vector2 ReturnVec = Vector2.Zero;
			ReturnVec = new Vector2(currentLocation.X, MobileDragController.TownDefaultVerticalOffset + (currentLocation.Y) * ScreenRatioUpwardsMultiplier.Y);

			return ReturnVec;
		}


		public void SetUpMapRevealTutorial()
		{
			if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
			{
				DoSwipeIntro();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
			{
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.6f;
				TutorialTimer = 0.5f;
				tutorialcharacter = new TutorialCharacterForTown();
				DrawTutorialCharacter = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal03_Map, GameFont, tutorialmode, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4);
				tutorialbox.paragraph.ff_frame.SetForSpeech();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2)
			{
				TutorialTimer = 0.5f;

				DrawTutorialCharacter = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal04_Map2, GameFont, tutorialmode, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4);
				ScreenFadeForceDrawAlphaForMenuTutorials = 0.6f;
				tutorialbox.paragraph.ff_frame.SetForSpeech();
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
			{
				ScreenFadeForceDrawAlphaForMenuTutorials = 0;
				TutorialTimer = 0.5f;
				tutorialcharacter.lerpOffScreen();
				DrawTutorialCharacter = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal05_MapRepair, GameFont, tutorialmode, true, new Vector2(300, 100), "XXXXXXXXXXXXXXXXXXXXXXXX", 4);

				TutorialArrow arrow = new TutorialArrow(false);
				arrow.vLocation = GetArrowToPointAtMonsterPenLocation();
				arrow.DrawOrigin.Y = 9;
				arrow.scale = PixelScale * 1;
				tutorialarrows.Add(arrow);
				DrawTutorialArrow = true;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired)
			{				
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal06_MapJustCompletedRepair, GameFont, tutorialmode, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
			{
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal07_GoBackToMap, GameFont, tutorialmode, true, new Vector2(80, 110), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4);
				
				tutorialarrows = new List<TutorialArrow>();

				DrawFingerSwipe = true;
				fingerswipeexample = new MenuTutorialFingerSwipeExample(true);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName)
			{
				tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal08_SelectArea, GameFont, tutorialmode, true, new Vector2(280, 240), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 4);

				tutorialarrows = new List<TutorialArrow>();

				TutorialArrow arrow = new TutorialArrow(false);
				arrow.vLocation = new Vector2(110,110);
				arrow.DrawOrigin.Y = 9;
				arrow.scale = PixelScale * 1;
				arrow.vLocation.Y += (110) * ScreenRatioUpwardsMultiplier.Y - 50; 
				tutorialarrows.Add(arrow);
				DrawTutorialArrow = true;
			}
		}

		void SetUpTransitionToTown()
		{
			ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
			DrawTutorialArrow = true;
			tutorialarrows = new List<TutorialArrow>();
			TutorialArrow arrow = new TutorialArrow(false);
			arrow.vLocation = new Vector2(100, 380);
			arrow.DrawOrigin.Y = 9;
			arrow.scale = PixelScale * 1;
			arrow.vLocation.Y += (110) * ScreenRatioUpwardsMultiplier.Y - 50;
			tutorialarrows.Add(arrow);
			tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal02_GoToMap, GameFont, tutorialmode, true, new Vector2(80, 270), "XXXXXXXXXXXXXXX", 4);
		}

		void SetUpZoomBackFromLevelSelectToMap()
		{
			ScreenFadeForceDrawAlphaForMenuTutorials = 0.4f;
			DrawTutorialArrow = true;
			tutorialarrows = new List<TutorialArrow>();
			TutorialArrow arrow = new TutorialArrow(false);
			arrow.vLocation = new Vector2(100, 400);
			arrow.DrawOrigin.Y = 9;
			arrow.scale = PixelScale * 1;
			arrow.vLocation.Y += (110) * ScreenRatioUpwardsMultiplier.Y - 50;
			tutorialarrows.Add(arrow);
			tutorialbox.SetUpTutorial(TransitionalText.TutorialTownReveal01, GameFont, tutorialmode, true, new Vector2(80, 270), "XXXXXXXXXXXXXXX", 4);

			WorldMap.BackToMapButton.SetButtonText(false, Localization.GetText(927), " ");
			WorldMap.BackToMapButton.GoldenFlashingText = true;
			WorldMapHorizontalLocationManager.HintActivated = true;
		}


		#endregion

		#region assign monsters in town mode
		public void SetUpMonsterAssignTutorialViaTownView()
		{
			if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
			{
				DoSwipeIntro();
				feature_SolleviaButtonDisabled = true;
				Player.BuildingConstructionLevel[9] = 1;
				if (localplayer.heroes[0].PetMonsters[0].MonsterID == -1)
				{
					localplayer.heroes[0].PetMonsters[0].MonsterID = 30;
					localplayer.heroes[0].PetMonsters[0].MaxHealth = 10;
					localplayer.heroes[0].PetMonsters[0].petmonster = new Monster(Rnd, 0,  30, false, 0);
					localplayer.heroes[0].PetMonsters[0].petmonster.SetUpBasicMonsterInfo();
					localplayer.heroes[0].PetMonsters[0].petmonster.SetUpPetMonster();
					localplayer.heroes[0].PetMonsters[0].petmonster.SetMonsterData(30, Rnd);

					localplayer.heroes[0].PetMonsters[0].petmonster.battledata.characterhealthbar = new CharacterHealthBar(MonsterData.monstersdataobjects[30].StartingHealth);

					localplayer.heroes[0].PetMonsters[0].petmonster.TemplateCharacterArrayIndexID = 30;

					localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList = new DiceType[4];
					localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[0] = DiceType.Attack;
					localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[1] = DiceType.Locked;
					localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[2] = DiceType.Locked;
					localplayer.heroes[0].PetMonsters[0].petmonster.battledata.ActiveDiceList[3] = DiceType.Locked;
				}
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster02_GoToTown)
			{
				TutorialTimer = 0.5f;
				SetUpTransitionToTown();
				Feature_TownHintUIDisabled = true;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster03_TapTheMOnsterPen)
			{
				TutorialTimer = 0;
				WorldMapHorizontalLocationManager.HintActivated = true;
				tutorialbox.SetUpTutorial(TransitionalText.TutorialSelectMonsterHome, GameFont, tutorialmode, true, new Vector2(300, 100), "XXXXXXXXXXXXXXXXXXXXXXXX", 4);

				TutorialArrow arrow = new TutorialArrow(false);
				arrow.vLocation = GetArrowToPointAtMonsterPenLocation();
				arrow.DrawOrigin.Y = 9;
				arrow.scale = PixelScale * 1;
				tutorialarrows.Add(arrow);
				DrawTutorialArrow = true;

			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot)
			{
				tutorialarrows = new List<TutorialArrow>();
				ScreenFadeForceDrawAlphaForMenuTutorials = 0;


				CharacterSelect_Customization_OKButton.LerpOffForNewButton(true);
				tutorialbox.SetUpTutorial(Localization.GetText(1195), GameFont, tutorialmode, true, new Vector2(30, 85), "XXXXXXXXX", 3.7f);


				DrawTutorialArrow = true;
				TutorialArrow arrow = new TutorialArrow(false);
				arrow.vLocation = new Vector2(326, 0);
				arrow.DrawOrigin.Y = 9;
				arrow.scale = PixelScale * 0.5f;
				arrow.vLocation.Y += (110) * ScreenRatioUpwardsMultiplier.Y - 50;
				arrow.ArrowPointsUp = true;
				tutorialarrows.Add(arrow);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster05_Summary)
			{
				tutorialarrows = new List<TutorialArrow>();
				DrawTutorialArrow = false;
                ScreenFadeForceDrawAlphaForMenuTutorials = 0.0f;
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
		#endregion
	}

}
