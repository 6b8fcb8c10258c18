/*
 * Defines a public enumeration of tutorial steps, each pinned to an explicit integer from 0 to 103
 * with no gaps or repeats, ending in None. Because every value is written out, members can be
 * moved around in the source without changing their numbers, and each integer in that range maps
 * to exactly one member. Related steps share a name prefix such as Menu_TownReveal,
 * Menu_RevealEcoHouse, MenuBuildDice, HealthDice or PoisonDice, and where a prefix carries a
 * numbered suffix, the suffix rises with the value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;


namespace PixelDice
{
	/// <summary>
	/// The compiler accepts duplicate explicit values without complaint, so a new step needs a
	/// number no other member uses. Inserting one between existing steps means renumbering every
	/// later member by hand, None included.
	/// </summary>
	public enum ActiveTutorialMode{

		/// <summary>
		/// Zero is also default(ActiveTutorialMode), so an uninitialised field of this type reads
		/// as Welcome_ThisIsYourHero, not None.
		/// </summary>
		Welcome_ThisIsYourHero = 0,
		Welcome_TheseAreTheEnemies = 1,
		StopTheDice = 2,
		Menu_AssignDice = 3,
		SelectTheEnemy = 4,
		PerformTheFirstAttack = 5,
		EnemyFirstAttackOnPlayer = 6,
		EnemyRollAsManyDice = 7,
		PlayerCommitsToRollDoubleAttack = 8,
		EnemyRollsAOne = 9,
		EnemyRollsAOneHold = 10,
		Attack = 11,
		PlayerRollsDouble = 12,
		EarnHealth = 13,
		Dungeon = 14,
		Menu_TownRevealGoBackToMap = 15,
		Menu_TownRevealClickToTown = 16,
		Menu_TownReveal_IntroduceTown = 17,
		Menu_TownReveal_IntroduceTown2 = 18,
		Menu_TownReveal_ExplainClickOnBuilding = 19,
		Menu_TownReveal_WaitForPlayerToClickRepair = 20,
		Menu_TownReveal_Repaired= 21,
		Menu_TownReveal_WaitToReturnToMapView = 22,
		Menu_TownReveal_WaitClickOnAreaName = 23,
		Menu_TownReveal_BeginLevel = 24,
		Menu_RevealEcoHouse01_SwipeToMap = 25,
		Menu_RevealEcoHouse02_ScrollToHouse = 26,
		Menu_RevealEcoHouse03_BuildHouse = 27,
		Menu_RevealEcoHouse04_WaitForBuild = 28,
		Menu_RevealEcoHouse05_Summary = 29,
		Menu_RevealEcoHouse06_Summary2 = 30,
		MenuBuildDice01 = 31,
		MenuBuildDIce2_TapTheDiceSlot = 32,
		MenuBuildDice3_Appe = 33,
		MenuBuildDice4_BuyPlans = 34,
		MenuBuildDice5_WaitingForPlayerToExieRecipeScreen = 35,
		MenuBuildDice6_WaitingForPlayerToPressBuild = 36,
		MenuBuildDice7_WaitingToAssignDIce = 37,
		Menu_CaptureDice01_TapHero = 38,
		Menu_CaptureDice02_TapCaptureDice = 39,
		Menu_CaptureDice03_BuildCaptureDice = 40,
		Menu_CaptureDice04_BuildCaptureDiceSummary = 41,
		Menu_DiceSmasher1_SelectInventory = 42,
		Menu_DiceSmasher2_TAP_GoToSmasher = 43,
		Menu_DiceSmasher3_TapAddDice = 44,
		Menu_DiceSmasher4_TapSmash = 45,
		Menu_DiceSmasher5_WaitingForSUmmary = 46,
		Menu_DiceSmasher6_Summary = 47,
		Menu_Items01_TapANyCharacter = 48,
		Menu_Items02_TapItems = 49,
		Menu_Items03_TapItemToViewDetails = 50,
		Menu_Items04_TapEmptyItemSlot = 51,
		HealthDice_ForceDice = 52,
		HealthDice_ForceAI = 53,
		HealthDice_TakeDamage = 54,
		HealthDice_RollTheDice = 55,
		healthForcePlayerToAttack = 56,
		HealthDice_HealthGet = 57,
		HealthDice_SafeDice = 58,
		HealthDice_Desc = 59,
		HealthDice_ForceOverroll=60,
		ForceDiceSoPlayerKills = 61,
		CaptureMonsters = 62,
		CaptureMonsters2 = 63,
		CaptureTheMonsters03 = 64,
		CaptureTheMonsters04 = 65,
		PoisonDice01 = 66,
		PoisonDice02 = 67,
		PoisonDice03 = 68,
		PoisonDice04 = 69,
		PoisonDice05 = 70,
		CaptureDiceGameDemo01 = 71,
		Menu_AssignMonster_TapExclaim = 72,
		Menu_AssignMonster_TapMonsterSlot = 73,
		Menu_AssignMonster_TapAssign = 74,
		Menu_AssignMonster_Summary = 75,
		Menu_AssignMonster01_ZoomOutToMap = 76,
		Menu_AssignMonster02_GoToTown = 77,
		Menu_AssignMonster03_TapTheMOnsterPen = 78,
		Menu_AssignMonster04_TapBuzzoMonsterSlot = 79,
		Menu_AssignMonster05_Summary = 80,
		Menu_SelectHeroes = 81,
		Menu_ClickCustomize = 82,
		Menu_CustomizeIntroInfo = 83,
		Menu_SelectDice = 84,
		Menu_SwapDice = 85,
		Menu_AssignDice2 = 86,
		Menu_AssignDice3 = 87,
		Menu_SummaryofDiceUpgrade = 88,
		Menu_AssignMonstersFirstMessage = 89,
		Menu_PlayerDeadMessage1 = 90,
		Menu_PlayerDeadMessage2 = 91,
		Menu_ItemGet = 92,
		Menu_ItemGet2_SelectHeroes = 93,
		Menu_ItemGet3_Customize = 94,
		Menu_ItemGet4_TapItems = 95,
		Menu_ItemGet5_Desc01 = 96,
		Menu_ItemGet6_TapItem = 97,
		Menu_ItemGet7_ItemDescription = 98,
		Menu_Items_EmptyTutorial = 99,
		Menu_ItemGet8_Assign1 = 100,
		Menu_ItemGet9_Assign2 = 101,
		Menu_ItemGet10_Summary = 102,
		/// <summary>
		/// None is the highest value rather than zero: a test like mode &lt;
		/// ActiveTutorialMode.None holds for each of the 103 steps (0 to 102) and fails only for
		/// None.
		/// </summary>
		None = 103
	}
}
