/*
 * Lists the outcomes a button press can report as one public enumeration with implicit values
 * counting up from zero, so None is 0 and is also what an unset field of this type holds. No
 * member has an explicit number, so adding or removing one shifts every later value, and any code
 * that stores or compares these as integers must change with it.
 */
namespace PixelDice
{
	/// <summary>
	/// Members are separate values, not bit flags: there is no [Flags] attribute and values rise by
	/// one, so results cannot be combined with bitwise OR.
	/// </summary>
	public enum ButtonResult
	{
		None,
		Boost,
		DiscardItem,
		GoToTrophyRewards,
		GoToLeaderboards,
		ConfirmMonsterHunterMission,
		StartHuntingGroundsMode,
		CannotConnectToInternet,
		HuntingGrounds_NoPlayerFound,
		UnassignMonster,
		Error,
		PutDice,
		StartLevel,
		AssignItem,//Eg. Replace item or put one on charqacter that doesn't already have one.
		Inventory_Close,
		InventorySmashDice,
		Inventory_NoUncutDice,
		DiceShop_BuyRecipe,
		BuyMultiPlayerStaminaReset,
		DiceShop_NotEnoughMoneyForRecipe,
		DealNoDeal_DestroyLameCrate,
		DiceBuilder_BuildDice,
		DiceBuilder_NotEnoughShards,
		DiceBuilder_Cancel,
		StartLevel_DailyDungeon,
		StartLevel_SpecialLocked,
		StartLevelPVP,
		StartLevel_Special_GateUnlocked,
		DeleteSave,
		GoBack,
		GoBackFromCustomzeCharacter,
		Heroes,
		MonsterPediaSellCapturedMonster,
		MonsterPediaChanceCapturedMonster,
		MonsterPedia_AskHunterToHuntSpecificMonster,
		MonsterPedia_FuseMonster,
		MonsterPedia_SubdueMonster,
		MonsterPediaHaveNotCaughtInfo,
		MonsterPedia_BuyMonster,
		MonsterPedia_NextPage,
		MonsterPedia_PreviousPage,
		MonsterPedia_AllMonsters,
		MonsterPedia_SeenMonsters,
		MonsterPedia_CollectedMonsters,
		Monsters,
		Options,
		SelectMonster,
		SwapMonster,
		OK,
		PemiumMonsterSlot,
		SellMonster,
		Quests,
		ConvertMonsters,
		HeroSelect,
		CustomizeCharacter,
		Store_AddHealth,
		Store_SelectItems,
		Store_SelectMonsters,
		Store_SelectDice,
		OK_FromDiceCustomization,
		UploadParty,
		OK_FromAddHealth,
		CancelSwitchMonster,
		ConfirmSwitchMonster,
		PurchaseScreeb_Confirm,
		PurchaseScreen_Cancel,
		SwapItems,
		Upgrade_BuyHealth,
		Dice_Unnasign,
		Dice_Locked,
		Dice_Swap,
		Dice_Empty,
		More,
		ManageArmy,
		FilterArmy,
		TappedArmyMember,
		Buy
	}
}
