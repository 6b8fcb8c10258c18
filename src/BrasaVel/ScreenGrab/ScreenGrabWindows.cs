/*
 * Its one method, GetScreenShotNow, returns null without reading the graphics device.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel.Share;

namespace BrasaVel.ScreenGrab
{
    class ScreenGrabWindows
    {
        public Texture2D GetScreenShotNow(GraphicsDevice gfxdevice)
        {
            return null;
        }
        
    }
}
