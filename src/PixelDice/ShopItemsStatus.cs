/*
 * Declares an empty class with no fields or methods.
 */
namespace PixelDice
{
    class ShopItemsStatus
    {

    }
}
