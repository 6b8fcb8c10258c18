/*
 * Declares an empty nineSliceScaler class with no members.
 */
namespace PixelDice.StickerCollectionScreen
{
    class nineSliceScaler
    {
    }
}
