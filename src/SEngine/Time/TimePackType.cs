/*
 * Kinds of time pack: new day, extendable window or fixed window.
 */
namespace SEngine.Time
{
    public enum TimePackType
    {
        NewDay,
        ExtendableTimeWindow,
        NonExtendableTimeWondow
    }
}
