/*
 * Prices backup monster slots at 3 plus 2 per slot index: slot 0 costs 3, slot 2 costs 7.
 */
namespace PixelDice
{
    class GameBalancing_BackUpMonsterSlotCalculator
    {
        internal static int GetCostForSlot(int SlotIndex)
        {
            int Return = 3 + (SlotIndex * 2);
            return Return;
        }
    }
}
