/*
 * Declares an empty shop class with no fields or methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelDice;

namespace PixelDice.DiceShop
{
    class Shop_CoinStatusBar
    {
    }
}
