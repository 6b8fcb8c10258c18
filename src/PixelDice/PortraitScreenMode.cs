/*
 * Screens in portrait layout; None is last, so an unset value reads as Results.
 */
namespace PixelDice
{
    enum PortraitScreenMode
    {
        Results,
        MissionSelect,
        HeroSelect,
        MonsterSelect,
        None
    }
}
