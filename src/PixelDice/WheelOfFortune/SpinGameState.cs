/*
 * States of a spin game; notstarted is 0, so it is the default.
 */
namespace PixelDice.WheelOfFortune
{
    enum SpinGameState
    {
        notstarted,
        playing,
        stopping,
        complete
    }
}
