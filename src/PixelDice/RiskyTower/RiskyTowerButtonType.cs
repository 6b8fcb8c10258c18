/*
 * Button kinds for the risky tower; None's explicit 4 equals its position.
 */
namespace PixelDice.RiskyTower
{
    enum RiskyTowerButtonType
    {
        Block,
        MissTurn,
        WhiteBreeze,
        MassiveDamage,
        None = 4
    }
   
}
