/*
 * Names shop interiors; RacoonsHouse is the only member, value 0.
 */
namespace PixelDice.ShopInterirors
{
    enum ShopType
    {
        RacoonsHouse
    }
}
