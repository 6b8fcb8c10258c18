namespace PixelDice
{
    /// <summary>
    /// Stamina alters only the first rarity; UltraRareOrBetter is chosen only when a monster dice
    /// asks for it.
    /// </summary>
    enum RarityOfItemToFind
    {
        Any_StaminaModified, Any_NotModifiedByStamina, RareOrBetter, VeryRareOrBetter, UltraRareOrBetter //ultra rare is only ever used when the monster dice tells it to be so
    }
}
