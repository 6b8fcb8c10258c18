/*
 * Modes for overlay panels such as purchase prompts, internet and load errors, sign-in and option
 * choices, dice tools, viewers and keyboard controls. Most are paired with a SetUp member. None
 * comes last, so an unset value reads as BuyPremiumMonsterSlotSetUp rather than None.
 */
namespace PixelDice
{
    public enum OverlayMode
    {
        BuyPremiumMonsterSlotSetUp, BuyPremiumMonsterSlot,
        AutoHintSetUp, AutoHint,
        CloudSaveReminderSetUp, CloudSaveReminder,
        /// <summary>
        /// DiceBuilder has a third member, DiceBuilderReturn, and lists its SetUp member last.
        /// </summary>
        DiceBuilder,DiceBuilderReturn, DiceBuilder_SetUp,
        DiceShopSetUp, DiceShop,
        InventoryViewer, InvetoryViewerSetUp,
        DiceSmashingSetUp, DiceSmashing,
        IternetError_TryAgainLaterSetUp, InernetError_TryAgain,
        Error_LoadFailed_DataRetrievedSetUp, Error_LoadFailed_DataRetrieved,
        SignInTypeSelectionSetUp, SignInTypeSelection, OptionScreenSelectionSetUp, OptionScreenSelection, 
        ResetMultiPlayerStaminaSetUp, ResetMultiPlayerStamina, ResetStaminaSetUp, ResetStamina,
       
        InfoAboutCaptureDiceSetUp, InfoAboutCaptureDice, BuyCaptureDiceSetUp, BuyCaptureDice,
        FusionSetUp, Fusion,
        HuntingGroundsIntroSetUp, HuntingGroundsIntro,
        /// <summary>
        /// BuildingInterior and InventoryViewer put the main member before its SetUp member, unlike
        /// most pairs here.
        /// </summary>
        BuildingInterior, BuildingInteriorSetUp,
        MonsterHunterScreenSetUp, MonsterHunterScreen,
        WeeklyMonsterSetUp, WeeklyMonster,
        KeyboardControlsSetUp, KeyboardControls,
        None
    }
}
