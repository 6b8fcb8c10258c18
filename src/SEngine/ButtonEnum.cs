/*
 * Declares an empty class in this namespace, with no fields or methods.
 */
namespace SEngine
{
    class ButtonEnum
    {
    }
}
