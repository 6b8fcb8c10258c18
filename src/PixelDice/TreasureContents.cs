/*
 * Names what a treasure can hold as 19 values, from None at 0, which is also the default, to
 * AlreadyOpen at 18.
 */
using PixelDice.Overworld.MapPieceTypes;
using PixelDice.Overworld;

namespace PixelDice
{
    public enum TreasureContents
    {
        None,
        MonsterCatching,
        /// <summary>
        /// The Money members take 2 to 6.
        /// </summary>
        Money_Minimum,
        Money_Low,
        Money_Mid,
        Money_High,
        MoneyUltraHigh,
        SpecialItem,
        Dice_Uncut,
        Dice_Uncut_High,
        Item,
        Item_Rare,
        Item_UltraRare,
        Item_Common,
        DiceShard_VeryRare,
        DiceSHardRare_Or_Element,
        DiceSHard,
        EvolutionCube,
        AlreadyOpen
    }
}
