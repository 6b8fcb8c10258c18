/*
 * Pages selectable in the MonsterPedia; None is last, so an unset value reads as AllMonsters.
 */
namespace PixelDice
{
    public enum MonsterPediaPageType
    {
        AllMonsters,
        SeenMonsters,
        CapturedMonsters,
        DNAStore,
        None
    }
}
