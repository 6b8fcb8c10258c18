/*
 * Positions and transitions of the hero and monster selection grid: coming-on, on, moving-off,
 * off-screen and no-grid states. None is 0.
 */
namespace PixelDice
{
    public enum StatesForCharacterSelectGrid
    {
        None,
        GridHeroCharacterSelectOn,
        GridHeroCharacterSelectComingOn,
        GridMonsterSelectOn,
        GridMonsterSelectComingOn,
        GridMovingOffScrren,
        GridOffScreen,
        NOGRID_MonstersComingOn,
        NOGRID_HeroesComingOn,
        NOGRID_HeroesOn,
        NOGRID_MonstersOn,
        UnnasignedMonster_ComingOn,
    }
}
