/*
 * Static predicates that read the Player progress counters and completed-tutorial flags to tell
 * whether a menu tutorial is due or running. Each "about to" check needs its tutorial to be
 * unfinished and one or more counters to equal exact values, so it is true only at that step of
 * progress. ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked combines all of them.
 */
using Microsoft.Xna.Framework;
using PixelDice.Overworld;

namespace PixelDice
{
	internal class TutorialArrayConverter
	{
		public static bool isAboutToStartDiceSmashingMenuTutorial()
		{
			// The per-area arrays are indexed 0, 1 and 2 across these checks.
			return !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceSmashingIn)] && Player.UnlockedLevelsPerArea[1] == 3;
		}

		public static bool IsAboutToShowAssignMonsterTutorialInMenu()
		{
			return Player.UnlockedLevelsPerArea[0] == 3 && !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuMonsterAssignmentInMenu)];
		}

		public static bool isAboutToStartTownRevealTutorial(Game1 Game1Instance)
		{
			// Also requires a menu other than Options, exactly one level played, and the home
			// village monster-select structure at construction level 0.
			return Game1.menustate != MenuState.Options && Player.UnlockedLevelsPerArea[0] == 2 && Player.LevelsPlayed == 1 && Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterSelect)] == 0 && !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.TownRevealInMenu)];
		}

		public static bool IsAboutToStartEcoTutorialInMenu()
		{
			return Player.CompletedLevelsPerArea[0] == 4 && !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.Menu_EcoFreedomePeopleBuildHouse)] && Player.BuildingConstructionLevel[BuildingRevealManager.GetPieceTypeToInt(Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_EcoHouse)] == 0;
		}

		public static bool IsAboutToStartDiceBuilderMenuTutorial()
		{
			// Needs three counters at once: one unlocked level in area 1, seven completed in area
			// 0 and none completed in area 1.
			return Player.UnlockedLevelsPerArea[1] == 1 && Player.CompletedLevelsPerArea[0] == 7 && Player.CompletedLevelsPerArea[1] == 0 && !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuDiceBuildingTutorial)];
		}

		public static bool IsAboutToStartCaptureDiceMenuTutorial()
		{
			return !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuCaptureDiceTutorial)] && Player.UnlockedLevelsPerArea[1] == 2;
		}

		internal static bool IsAboutToStartMenuItemsTutorial()
		{
			return !Player.TutorialsCompletedArray[TutorialArrayConverter.GetTutorialToInt(TutorialType.MenuItemsTutorial)] && Player.CompletedLevelsPerArea[2] == 1;
		}

		internal static bool IsCurrentlyInTownRevealTutorial()
		{
			// True during any of the six town-reveal steps. The other checks instead look ahead to
			// a tutorial that has not started.
			return Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2 || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView || Game1.tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName;
		}

		/// <summary>
		/// The enum value is used as the array index, so TutorialType's order must match the layout
		/// of TutorialsCompletedArray.
		/// </summary>
		internal static int GetTutorialToInt(TutorialType tutorialtype)
		{
			return (int)tutorialtype;
		}

		internal static bool ShouldTheMapButtonOrHeroSHortCutButtonBeBlocked(Game1 Game1Instance)
		{
			// Blocks while any tutorial above is pending or the town reveal is running. Evaluation
			// stops at the first check that is true.
			return TutorialArrayConverter.isAboutToStartDiceSmashingMenuTutorial() || TutorialArrayConverter.IsAboutToShowAssignMonsterTutorialInMenu() || TutorialArrayConverter.isAboutToStartTownRevealTutorial(Game1Instance) || TutorialArrayConverter.IsAboutToStartDiceBuilderMenuTutorial() || TutorialArrayConverter.IsAboutToStartCaptureDiceMenuTutorial() || TutorialArrayConverter.IsAboutToStartEcoTutorialInMenu() || TutorialArrayConverter.IsAboutToStartMenuItemsTutorial() || TutorialArrayConverter.IsCurrentlyInTownRevealTutorial();
		}
	}
}
