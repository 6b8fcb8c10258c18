/*
 * Kinds of loot: items, dice, coins, gems, trophy dice, PhoenixUp, building materials, DNA and
 * evolution cubes. Item is 0.
 */
namespace PixelDice
{
    public enum LootType
    {
        Item,
        DiceShard,
        UncutDice,
        Coin,
        Purple_Tanzanyte_Gem,
        Green_Diamond_Gem,
        TrophyDice,
        BonusTrophyDice,
        PhoenixUp,
        BuildingMaterials,
        DNA,
        EvolutionCube
    }
}
