/*
 * Four cosplay characters; Count is 4, and None after it is 5.
 */
namespace PixelDice.ShopInterirors.CosPlayConventionHall {
    enum CosplayCharacter {
        Tyrant,
        MasterChef,
        Adventure,
        Link,
        Count,
        None
    }
}
