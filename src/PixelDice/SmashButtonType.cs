/*
 * Button roles with the values Add 0, Remove 1 and Smash 2.
 */
namespace PixelDice
{
    public enum SmashButtonType
    {
        Add,Remove,Smash
    }
}
