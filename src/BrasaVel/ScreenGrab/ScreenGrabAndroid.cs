/*
 * Writes the screenshot render target to a PNG named by number under a directory, then passes that
 * file to GenericShareAndroid. SaveScreenShot sets the sharing flag. ShareScreenShot shares only
 * while the flag is set and clears it, so each save is shared at most once.
 */
using Android.Content;
using Android.Graphics;
using Java.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel.Share;
using System.IO;
using Android.App;
using Android.Views;
using Android.OS;
namespace BrasaVel.ScreenGrab
{
    class ScreenGrabAndroid
    {
        private RenderTarget2D screenshot = null;
        private string dir;
        private int name;
        public void TakeScreenShot(GraphicsDevice gd)
        {
        }
        public void SaveScreenShot(GraphicsDevice gd)
        {
            // Unbinds the render target from the device before its contents are read and saved.
            gd.SetRenderTarget(null);
            using (FileStream fs = new FileStream(dir + "/" + name + ".png", FileMode.Create))
            {
                screenshot.SaveAsPng(fs, screenshot.Width, screenshot.Height);

                // The target is disposed after writing, so each save needs a new render target.
                screenshot.Dispose();

            }

                sharing = true;
            
        }

        private bool sharing;
        public void ShareScreenShot()
        {
            if (sharing)
            {
                
                GenericShareAndroid m = new GenericShareAndroid();
                m.ShareImage(dir, name + ".png");
                sharing = false;
            }
        }
    }
}
