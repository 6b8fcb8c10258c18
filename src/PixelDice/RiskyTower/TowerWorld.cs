/*
 * Declares a type with only an empty constructor and no fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.RiskyTower
{
    class TowerWorld
    {
        public TowerWorld()
        {
        }
    }
}
