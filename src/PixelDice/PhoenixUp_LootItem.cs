/*
 * Loot sprite that takes PheonixUp's draw rectangle and centres its draw origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class PhoenixUp_LootItem : GameObject
    {
        public PhoenixUp_LootItem()
        {
            base.DrawRect = PheonixUp.DrawRectangle;
            SetDrawOriginToCentre();
        }
    }



}
