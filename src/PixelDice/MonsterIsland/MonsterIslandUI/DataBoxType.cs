/*
 * Two data box kinds: Player is 0 and the default, ClanMember is 1.
 */
namespace PixelDice.MonsterIsland.MonsterIslandUI
{
    enum DataBoxType
    {
        Player,
        ClanMember
    }
}
