/*
 * Edge or direction a screen transition comes from, or None.
 */
namespace SEngine.Lerp
{
    public enum ScreenTransitionLerpType
    {
        FromNearest,
        FromNearestSide,
        FromHearestVerticalEdges,
        FromTop,
        FromBottom,
        FromLeft,
        FromRight,
        None
    }
}
