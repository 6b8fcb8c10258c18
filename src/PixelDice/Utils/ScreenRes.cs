/*
 * Sets the graphics device to full screen and assigns a preferred back buffer size three times in
 * a row, so only the last pair stays in effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Spring.Comms;
using BrasaVel;
using Spring.UI;

namespace PixelDice.Utils
{
    class ScreenRes
    {

        internal static void SetUpScreenRes(GraphicsDeviceManager graphics)
        {

            graphics.IsFullScreen = true;

            //1136 x 640 for a 16 x 9
            graphics.PreferredBackBufferWidth = 1136;
            graphics.PreferredBackBufferHeight = 640;

            
            //sony account
            graphics.PreferredBackBufferWidth = 1218;
            graphics.PreferredBackBufferHeight = 562;

            // 1480 by 720 is the size that applies, since it overwrites both earlier pairs.
            graphics.PreferredBackBufferWidth = 1480;
            graphics.PreferredBackBufferHeight = 720;

             
        }
    }
}
