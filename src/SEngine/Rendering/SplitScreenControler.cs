/*
 * Builds and resizes the list of viewports that splits the back buffer. It uses one full-size
 * viewport normally, or two when Flags.Platform_DualScreen is set, laid out by whichever platform
 * flag is on. InitializeSplitScreen creates the list from the preferred back buffer size.
 * ReInitializeSplitScreen stores a new resolution as that preferred size and then edits the
 * existing entries in place, so it must follow InitializeSplitScreen under the same flags. An
 * unrecognised dual-screen platform throws in both methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace SEngine.Rendering
{
    public class SplitScreenControler
    {
        /// <summary>
        /// Index 0 is the top or only viewport; index 1 is the second screen in dual-screen mode.
        /// </summary>
        public static List<Viewport> viewports;

        //reinitialize splitscreen
        public static void ReInitializeSplitScreen(GraphicsDeviceManager graphicsdevice, Vector2 screenResolution)
        {
            // The casts truncate the float resolution, so 1280.9 becomes 1280.
            graphicsdevice.PreferredBackBufferWidth = (int)screenResolution.X;
            graphicsdevice.PreferredBackBufferHeight = (int)screenResolution.Y;


            Viewport tempViewport = new Viewport();

            if (Flags.Platform_DualScreen)
            {
                if (Flags.PlatformIsWiiU)
                {
                    // Viewport is a struct, so the list indexer returns a copy. Each entry is
                    // copied out, edited and written back, or the edits would be lost. Reading
                    // index 1 needs the two-entry list from InitializeSplitScreen; otherwise
                    // ArgumentOutOfRangeException is thrown.
                    tempViewport = viewports[0];
                    tempViewport.X = 0;
                    tempViewport.Y = 0;
                    // Only the top width follows the resolution; the other numbers in this branch
                    // are fixed pixel values.
                    tempViewport.Width = (int)screenResolution.X;
                    tempViewport.Height = 540;
                    viewports[0] = tempViewport;

                    tempViewport = viewports[1];
                    tempViewport.X = 159;
                    tempViewport.Y = 540;
                    tempViewport.Width = 640;
                    tempViewport.Height = 360;
                    viewports[1] = tempViewport;
                }
                else if (Flags.PlatformIs3DS)
                {
                    tempViewport = viewports[0];
                    tempViewport.X = 0;
                    tempViewport.Y = 0;
                    tempViewport.Width = 400 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Height = 240 * Flags.WindowsScreenResZoom_For3DS;
                    viewports[0] = tempViewport;

                    tempViewport = viewports[1];
                    // Both screens use a 240-row base scaled by the zoom. The 320-wide lower
                    // screen is offset by 40 so it sits centred under the 400-wide upper one. Zoom
                    // 2 gives 800×480 on top and 640×480 at (80, 480).
                    tempViewport.X = 40 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Y = 240 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Width = 320 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Height = 240 * Flags.WindowsScreenResZoom_For3DS;
                    viewports[1] = tempViewport;
                }
                else if (Flags.PlatformIsHalf_NativeSplitScreen)
                {// this is used in shot down to display the divider
                    tempViewport = viewports[0];
                    tempViewport.X = 0;
                    tempViewport.Y = 0;
                    tempViewport.Width = (int)screenResolution.X;
                    tempViewport.Height = (int)screenResolution.Y / 2;
                    viewports[0] = tempViewport;

                    tempViewport = viewports[1];
                    tempViewport.X = 0 ;
                    tempViewport.Y = (int)screenResolution.Y / 2;
                    tempViewport.Width = (int)screenResolution.X;
                    // Subtracting the first half keeps odd heights whole: 721 rows split into 360
                    // and 361.
                    tempViewport.Height = (int)screenResolution.Y - ((int)screenResolution.Y / 2);
                    viewports[1] = tempViewport;
                }
                else
                {
                    throw new Exception("DAMN YOU DONT KNWOW AHT PLATFORM THIS IS!");
                }
            }
            else
            {
                // Only the size changes; X and Y keep whatever values the first viewport already
                // had.
                tempViewport = viewports[0];
                tempViewport.Width = (int)screenResolution.X;
                tempViewport.Height = (int)screenResolution.Y;
                viewports[0] = tempViewport;
            }

        }

        //initial viewport configuration
        public static void InitializeSplitScreen(GraphicsDeviceManager graphicsdevice)
        {
            // Always replaces the list, discarding any earlier viewports.
            viewports = new List<Viewport>();
            Viewport tempViewport = new Viewport();

            if (Flags.Platform_DualScreen)
            {
                if (Flags.PlatformIsWiiU)
                {
                    tempViewport.X = 0;
                    tempViewport.Y = 0;
                    tempViewport.Width = graphicsdevice.PreferredBackBufferWidth;
                    tempViewport.Height = 540;
                    viewports.Add(tempViewport);

                    // The same struct is edited and added again. Add stores a copy, so the first
                    // entry keeps its own values.
                    tempViewport.X = 159;
                    tempViewport.Y = 540;
                    tempViewport.Width = 640;
                    tempViewport.Height = 360;
                    viewports.Add(tempViewport);
                }
                else if (Flags.PlatformIs3DS)
                {
                    tempViewport.X = 0;
                    tempViewport.Y = 0;
                    tempViewport.Width = 400 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Height = 240 * Flags.WindowsScreenResZoom_For3DS;
                    viewports.Add(tempViewport);

                    tempViewport = new Viewport();
                    tempViewport.X = 40 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Y = 240 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Width = 320 * Flags.WindowsScreenResZoom_For3DS;
                    tempViewport.Height = 240 * Flags.WindowsScreenResZoom_For3DS;
                    viewports.Add(tempViewport);
                }
                else if (Flags.PlatformIsHalf_NativeSplitScreen)
                {// this is used in shot down to display the divider
                    tempViewport.X = 0;
                    tempViewport.Y = 0;
                    tempViewport.Width = graphicsdevice.PreferredBackBufferWidth;
                    tempViewport.Height = graphicsdevice.PreferredBackBufferHeight/2;
                    viewports.Add(tempViewport);

                    tempViewport = new Viewport();
                    tempViewport.X = 0;
                    tempViewport.Y =  graphicsdevice.PreferredBackBufferHeight / 2;
                    tempViewport.Width = graphicsdevice.PreferredBackBufferWidth;
                    tempViewport.Height = graphicsdevice.PreferredBackBufferHeight - (graphicsdevice.PreferredBackBufferHeight / 2);
                    viewports.Add(tempViewport);
                }
                else
                {
                    throw new Exception("DAMN YOU DONT KNWOW AHT PLATFORM THIS IS!");
                }
            }
            else
            {
                // X and Y stay at the default 0 of a new Viewport.
                tempViewport.Width = graphicsdevice.PreferredBackBufferWidth;
                tempViewport.Height = graphicsdevice.PreferredBackBufferHeight;
                viewports.Add(tempViewport);
            }
        }
    }
}
