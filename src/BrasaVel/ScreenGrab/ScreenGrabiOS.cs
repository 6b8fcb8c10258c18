/*
 * Declares an iOS screenshot class with no state and an empty constructor.
 */
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel.ScreenGrab
{
    public class ScreenGrabiOS
    {
        public ScreenGrabiOS()
        {

        }
    }
}
