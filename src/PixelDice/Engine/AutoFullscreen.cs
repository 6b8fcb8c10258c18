/*
 * Declares a static flag for resetting the screen to its maximum size, and a method that takes the
 * graphics device manager by reference.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice.Engine
{
    public class AutoFullscreen
    {
        internal static bool resetScreenSizeToMaximumSize = false;
        public static void ResetScreenSizeToMaximumSize(ref GraphicsDeviceManager graphics)
        {
        }

    }
}
