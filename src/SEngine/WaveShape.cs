/*
 * Wave shapes: sine with smoothing, or triangle with optional easing.
 */
namespace SEngine
{
    public enum WaveShape
    {
        Sin_AllSmooth,
        Sin_PeakSmoothOnly,
        Triangle,
        Triangle_WthEaseInandOut
    }
}
