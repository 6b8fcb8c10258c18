/*
 * Story milestones and the kinds of story event that present them. The Risky_TowerStore members
 * cover floors 1, 6, 11 and so on up to 46, five floors apart.
 */
namespace PixelDice
{
    enum StoryElement
    {
        FirstLevelComplete,
        DiceRecipeGuyUnlocked, ShopGuyUnlocked, MinerGuyUnlocked, CaptureDiceGuyUnlocked, ItemsGuyUnlocked,
        MonsterBargainPerson,
        ActivistsUnlocked,
        RateOurGame, BiologistMet,
        Risky_TowerStoreFirstFloor, Risky_TowerStoreFloor6, Risky_TowerStoreFloor11, Risky_TowerStoreFloor16,
        Risky_TowerStoreFloor21, Risky_TowerStoreFloor26, Risky_TowerStoreFloor31,
        Risky_TowerStoreFloor36, Risky_TowerStoreFloor41, Risky_TowerStoreFloor46,
        /// <summary>
        /// None sits mid-list, before TeacherMet, so it is neither the default nor the last value.
        /// </summary>
        KingdomOfCourageGuyFound, ArchitectMet,None,
        TeacherMet
    }

    enum StoryEventType
    {
        TextBoxWaitForTap, TextBoxWithCoinsForTap, TowerShop, CaptureDiceMiniGameWithTextBox, CaptureDiceMiniGameNoTextBox
    }
}
