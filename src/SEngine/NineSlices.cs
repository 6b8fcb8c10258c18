/*
 * Indices of a 3 by 3 grid in row-major order, so index = row * 3 + column; for example, Right is
 * 1 * 3 + 2 = 5, and Count is 9.
 */
namespace SEngine
{
    internal enum NineSlices : int
    {
        TopLeft = 0,
        Top = 1,
        TopRight = 2,
        Left = 3,
        Center = 4,
        Right = 5,
        BottomLeft = 6,
        BottomMiddle = 7,
        BotttomRight = 8,
        Count = 9
    }
}
