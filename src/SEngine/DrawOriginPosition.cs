/*
 * Picks which point of a drawn item serves as its origin, or None.
 */
namespace SEngine
{
    public enum DrawOriginPosition
    {
        CenterRight,
        CentreBottom,
        CentreLeft,
        CentreTop,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Centre,
        None
    }
}
