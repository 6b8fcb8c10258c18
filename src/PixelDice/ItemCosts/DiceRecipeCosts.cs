namespace PixelDice.ItemCosts
{
    /// <summary>
    /// The gold price of the plans for a die in a dice slot. The price list is not in the code,
    /// so every plan costs PlaceholderCostInGold.
    /// </summary>
    class DiceRecipeCosts
    {
        internal const int PlaceholderCostInGold = 100;

        internal static int GetDiceRecipeCostinGold(int SlotIndex, DiceType dicetype)
        {
            return PlaceholderCostInGold;
        }
    }
}
