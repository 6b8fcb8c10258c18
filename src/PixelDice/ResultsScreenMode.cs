/*
 * Steps of the results screen, covering level-up, monsters seen or captured, health increase,
 * unlocks, multiplayer results and level failure. None is last, so an unset value reads as
 * ShowingLevelUp.
 */
namespace PixelDice
{
    public enum ResultsScreenMode
    {
        ShowingLevelUp,
        ShowingMonstersSeenoOrCaptured,
        ShowingPostTreasureRoom,
        ShowingMissionFailed,

        ShowHealthIncreaseSetUp,
        ShowHealthIncreaseSetUpWaitingForFramesToFadeOut,
        ShowHealthIncrease,
        ShowingNewSlotsUnlocked,
        ShowingMonsterSlotsUnlocked,
        SHowingNewHerosUnlocked,

        /// <summary>
        /// These three SetUp members are declared after their display members, so each one has a
        /// higher value than its pair.
        /// </summary>
        ShowingNewSlotsUnlockedSetUp,
        ShowingMonsterSlotsUnlockedSetUp,
        SHowingNewHerosUnlockedSetUp,

        ShowingNewMonstersFoundFromLevelUpSetUp,
        ShowingNewMonstersFoundFromLevelUp,
        
        MultiPlayerResultsSetUp,
        MultiplayerResultsView,

        LevelFailedSetUp,
        LevelFailedView,

        None
    }
}
