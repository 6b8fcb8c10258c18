/*
 * Saves a texture as a timestamped PNG in the user's Pictures folder, opens Explorer with the file
 * selected, and restores the working directory.
 */
using System.IO;
using System.Diagnostics;
using System;
using Microsoft.Xna.Framework.Graphics;

namespace BrasaVel.Share
{

    class WindowsImageShare
    {
        public WindowsImageShare()
        {

        }
        /// <summary>
        /// Shares the image.
        /// </summary>
        /// <param name="image">Image.</param>
        public void ShareImage(Texture2D image)
        {
            if (image == null)
                return;

            // The relative file name below resolves against the changed directory, so the old one
            // is kept here and restored at the end.
            string oldCurr = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Environment.GetEnvironmentVariable("userprofile") + "/Pictures");

            // The name has one-second resolution, so two shares in the same second produce the
            // same name and File.Create overwrites the first.
            string timestamp = DateTime.Now.ToString("yyyyMMdd-HHmm-ss");
            string fileName = "Screenshot-" + timestamp + ".png";

            Stream stream = File.Create(fileName);
            image.SaveAsPng(stream, image.Width, image.Height);
            stream.Dispose();
            // The texture is disposed here, so the caller must not use it after sharing.
            image.Dispose();

            Process.Start("explorer.exe", "/select, " + Directory.GetCurrentDirectory() + "\\" + fileName);
            Directory.SetCurrentDirectory(oldCurr);
        }
    }
}
