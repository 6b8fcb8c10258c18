/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class VerticalIncremenent_Decrement_Button
    {

        public VerticalIncremenent_Decrement_Button()
        {
        }
    }
}
