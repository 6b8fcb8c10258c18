/*
 * None sits at 2, so the default value is PreviousBattlesNotExpired at 0.
 */
namespace PixelDice
{
    enum Table_NattleResults_HaedingType
    {
        PreviousBattlesNotExpired,
        MainHeading,
        None,
        OpponentHeading
    }
}
