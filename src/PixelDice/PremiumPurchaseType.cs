/*
 * Two values: CycleQuest is 0 and None is 1, so an unset field reads as CycleQuest.
 */
namespace PixelDice
{
    enum PremiumPurchaseType
    {
        CycleQuest,
        None
    }
}
