namespace PixelDice
{
    public enum MonsterSelectionScreenState
    {
        /// <summary>
        /// As the only member it is value 0, the enum's default.
        /// </summary>
        AwaitingBondingSlotTap
    }
}
