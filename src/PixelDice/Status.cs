/*
 * Two values; CanBeCaught is 0, so an unset Status reads as CanBeCaught, not None.
 */
namespace PixelDice
{
    public enum Status
    {
        CanBeCaught, None
    }
}
