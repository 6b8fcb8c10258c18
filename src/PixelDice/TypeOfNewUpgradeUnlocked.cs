/*
 * Four unlock kinds numbered 0 to 3, with NewDiceSlot first and default.
 */
namespace PixelDice
{
    enum TypeOfNewUpgradeUnlocked
    {
        NewDiceSlot,
        NewDicePlans,
        NewMonsterSlot,
        NeartoUnlockingOnly
    }
}
