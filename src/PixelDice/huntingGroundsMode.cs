/*
 * Hunting grounds modes as SetUp and main pairs; WaitingForFrozenSetUp is 0.
 */
namespace PixelDice
{
    public enum HuntingGroundsMode
    {

        WaitingForFrozenSetUp, WaitingForFrozen,
        ModeSelectSetUp, ModeSelect,
        BattleRecordsViewerPreBattleSetUp, BattleRecordsViewerPreBattle
    }
}
