/*
 * Declares a public SEngine class with no fields or methods.
 */
using Microsoft.Xna.Framework.Input.Touch;

namespace SEngine
{
    public class ButtonResultBaseClass
    {
    }
}
