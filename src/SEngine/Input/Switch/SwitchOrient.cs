/*
 * How a Joy-Con is held: vertical or horizontal.
 */
namespace SEngine.Input.Switch
{
    public enum SwitchOrient
    {
        JoyconVertical,
        JoyConHorizontal
    }
}
