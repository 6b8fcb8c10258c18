/*
 * Lists the four straight directions, then None, then the four diagonals.
 */
namespace SEngine.Buttons
{
    public enum DirectionPressed
    {
        Up,
        Right,
        Down,
        Left,
        None,
        NorthEast,
        SouthEast,
        SouthWest,
        NorthWest
    }
}
