/*
 * Ease styles for a sine-based lerp, visible only within this assembly.
 */
namespace SEngine.Lerp
{
    internal enum CurveTypeForSinLerp
    {
        EaseIn,
        EaseOut,
        EaseInAndOut_Smooth
    }
}
