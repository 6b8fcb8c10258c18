/*
 * Shop button states, from not enough money through purchased and equipped; MoneyNoEnough is 0.
 */
namespace PixelDice
{
    enum ShopButtonStatus
    {
        MoneyNoEnough,
        Purchased,
        ReadyToBePurchased,
        Equipped
    }
}
