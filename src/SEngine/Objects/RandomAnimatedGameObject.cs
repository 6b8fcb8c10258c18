/*
 * AnimatedGameObject subtype declaring a timer plus minimum and maximum frame-timer fields.
 */
using SEngine.Objects;
using PixelDice;

namespace SEngine.Objects
{
    public class RandomAnimatedGameObject : AnimatedGameObject
    {
        float Timer;
        float MinOtherFrameTimer;
        float MaxOtherFramTimer;
    }
}
