/*
 * Jump states of an object, including a completed jump and standing still.
 */
namespace SEngine.Objects
{
    public enum JumpingState
    {
        NotJumping,
        Jumping,
        JumpComplete,
        StandingStill
    }
}
