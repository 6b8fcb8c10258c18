/*
 * Wheel results; the default is ReSpin (0), not None, which is 5.
 */
namespace PixelDice.WheelOfFortune
{
    enum WheelOutcome
    {
        ReSpin,
        Stamina,
        Nothing,
        Gold,
        UncutDice,
        None
       
    }
}
