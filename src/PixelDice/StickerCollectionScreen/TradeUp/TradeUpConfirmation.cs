/*
 * Declares an empty class with no fields or methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen.TradeUp
{
    class TradeUpConfirmation
    {
    }
}
