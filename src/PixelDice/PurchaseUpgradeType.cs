/*
 * Purchasable upgrade kinds: health, character, dice, dice slots, monster dice and monster slots.
 */
namespace PixelDice
{
    public enum PurchaseUpgradeType
    {
        Health,
        Character,
        DiceSlot,
        Dice,
        MonsterDice,
        MonsterDiceSlot,
        MonsterSlot
    }
}
