/*
 * Special attacks; MassiveDamage is 0 here but 3 in RiskyTowerButtonType.
 */
namespace PixelDice.Specials
{
    enum SpecialType
    {
        MassiveDamage,
        WhiteBreeze,
        None
    }
   
}
