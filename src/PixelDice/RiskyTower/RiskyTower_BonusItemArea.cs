/*
 * Empty class whose only member is a parameterless constructor.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice.RiskyTower
{
    class RiskyTower_BonusItemArea
    {


        public RiskyTower_BonusItemArea ()
        {
        }
    }
}
