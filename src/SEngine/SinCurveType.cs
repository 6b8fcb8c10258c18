/*
 * Curve shapes, from eased sine curves to linear, used for value changes over time.
 */
namespace SEngine
{
    public enum SinCurveType
    {
        EaseIn,
        EaseOut,
        EaseInAndOut,
        Special_ZeroOneZero,
        Linear_NoCurve,
        Linear_WithEaseOutQuarter,
        SmoothCurve
    }
}
