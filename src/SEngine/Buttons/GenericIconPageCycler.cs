/*
 * Declares an internal class with no members.
 */
namespace SEngine.Buttons
{
    class GenericIconPageCycler
    {
    }
}
