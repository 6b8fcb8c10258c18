/*
 * Item categories for filtering, with All as 0, followed by Attack, Health, Poison, Forest, Fire
 * and Water.
 */
namespace PixelDice
{
    enum ItemFilter
    {
        All,
        Attack,
        Health,
        Poison,
        Forest,
        Fire,
        Water,
    }
}
