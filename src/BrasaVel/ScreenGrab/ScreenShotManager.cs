/*
 * Takes a screenshot one frame later, driven by the static screenshotstatus. TakeScreenShot only
 * records the name and save flag and moves None to TakingShot. One of the
 * UpdatescreenshotstatusAfterBaseDraw overloads, called after drawing, then grabs the frame,
 * writes a JPEG into the public Pictures directory and moves to ShotTaken; the next call returns
 * to None. The Activity overload reads the window's decor view drawing cache; the GraphicsDevice
 * overload copies the back buffer into a texture. Lookups by name are passed on to a
 * ScreenShotPack.
 */
using BrasaVel.Share;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.IO;
using Android.Graphics;
using Android.App;
using Android.Views;
using Java.IO;
using Android.OS;

namespace BrasaVel.ScreenGrab
{
    /// <summary>
    /// Takes screenshots at the end of a frame
    /// </summary>
    /// 
    public class ScreenShotManager
    {
        /// <summary>
        /// Static, so all manager instances share one capture cycle and only one shot can be
        /// pending across them.
        /// </summary>
        internal static ScreenShotState screenshotstatus;

        ScreenGrabAndroid screenGrabAndroid;

        ScreenShotPack screenshotpack;
        string NextShotName; // the name of the screenshot being taken
        bool NextScreenShotWillSave; // if the screenshot will be saved then it can be stored other than temporarily

        public bool ImageSaved = false;

        public ScreenShotManager()
        {
            screenshotpack = new ScreenShotPack();
            screenGrabAndroid = new ScreenGrabAndroid();

        }

        // Use this to start the process of taking a screenshot, nothing will happen right off the bat
        // Dont forget to call UpdatescreenshotstatusAfterBaseDraw at the very end of base.draw
        public bool TakeScreenShot(string ReferenceName, bool SaveToDisc = false)
        {
            // Refuses both while a shot is pending and in the ShotTaken state, so a new request
            // only works after an update call has reset to None.
            if (screenshotstatus != ScreenShotState.None) // means its already started
            {
                return false;
            }

            NextShotName = ReferenceName;
            NextScreenShotWillSave = SaveToDisc;
            screenshotstatus = ScreenShotState.TakingShot;

            return true;
        }

        public void UpdatescreenshotstatusAfterBaseDraw(Activity activity )
        {
          
            // A shot spans two calls: the first goes from TakingShot to ShotTaken and captures,
            // the next goes from ShotTaken to None.
            if (screenshotstatus != ScreenShotState.None)
            {
                if (screenshotstatus == ScreenShotState.ShotTaken)
                {
                    screenshotstatus = ScreenShotState.None;
                }
                else if (screenshotstatus == ScreenShotState.TakingShot)
                {
                    // With no activity the request is dropped and the state reset, so later
                    // requests are not blocked.
                    if (activity == null)
                    {
                        screenshotstatus = ScreenShotState.None;
                        return;
                    }

                    View view = activity.Window.DecorView;
                    // The drawing cache must be on for GetDrawingCache to return the rendered
                    // view; it is turned off right after reading.
                    view.DrawingCacheEnabled = true;
                    Bitmap screenshotBitmap = Bitmap.CreateBitmap(view.GetDrawingCache(true));
                    view.DrawingCacheEnabled = false;
                    // The file name is always screenshot.jpg in this directory, so each capture
                    // overwrites the last; CreateNewFile does not stop the write when the file
                    // exists.
                    string dirPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).ToString();

                    try
                    {
                        Java.IO.File imageFile = new Java.IO.File(dirPath, "screenshot.jpg");
                        imageFile.CreateNewFile();

                        FileOutputStream outputStream = new FileOutputStream(imageFile);

                        System.IO.MemoryStream stream = new System.IO.MemoryStream();
                        // Compressed at quality 100 into memory, then written to the file in one
                        // block.
                        screenshotBitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                       outputStream.Write(stream.ToArray());
                        outputStream.Flush();
                        outputStream.Close();
                    }
                    catch (Exception e)
                    {

                        System.Console.WriteLine(e.StackTrace);

                    }

                    screenshotstatus = ScreenShotState.ShotTaken;
                }
            }
        }

        public void UpdatescreenshotstatusAfterBaseDraw(GraphicsDevice gfxdevice)
        {
            if (screenshotstatus != ScreenShotState.None)
            {
                if (screenshotstatus == ScreenShotState.ShotTaken)
                {
                    screenshotstatus = ScreenShotState.None;
                }
                else if (screenshotstatus == ScreenShotState.TakingShot)
                {

                    string path = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).ToString();
                    // Named from TickCount, e.g. a tick of 123456 gives Screenshot_123456.jpg, so
                    // captures at different ticks get different files.
                    String filename = "Screenshot_" + System.Environment.TickCount;

                   
                    // The texture is filled from the back buffer before saving.
                    int shotWidth = gfxdevice.PresentationParameters.BackBufferWidth;
                    int shotHeight = gfxdevice.PresentationParameters.BackBufferHeight;
                    // One int per pixel, e.g. a 1280x720 back buffer needs 921600 entries.
                    int[] backBufferData = new int[shotWidth * shotHeight];
                    gfxdevice.GetBackBufferData(backBufferData);
                    Texture2D screenshot = new Texture2D(gfxdevice,
                       shotWidth,
                        shotHeight);
                    screenshot.SetData(backBufferData);

                    using (FileStream fs = new FileStream(path + "/" + filename + ".jpg", FileMode.Create))
                    {
                        screenshot.SaveAsJpeg(fs,
                           shotWidth,
                            shotHeight);

                        // The texture is disposed once saved; it is not kept or added to the pack.
                        screenshot.Dispose();

                    }

                    screenshotstatus = ScreenShotState.ShotTaken;
                }
            }
        }

        /// <summary>
        /// Answers from the pack only; the capture methods above do not add to it.
        /// </summary>
        public bool HasThisShot(string ReferenceName){
            return (screenshotpack.HasThisShot(ReferenceName) );
        }

        /// <summary>
        /// Gives null with FoundThisShot false for an unknown name; DeleteAfterRetrieval also
        /// removes the entry from the pack.
        /// </summary>
        public Texture2D GetScreenShot(out bool FoundThisShot,string RefereneceName,bool DeleteAfterRetrieval = false)
        {
            
                return screenshotpack.GetSCreenShot(out FoundThisShot,RefereneceName,DeleteAfterRetrieval);
            
        }

        /// <summary>
        /// Throws on every call, so it never returns an array.
        /// </summary>
        public byte[] ConvertImageToByteArray()
        {
            byte[] Data =  new byte[0];

            throw (new Exception("Android Method Not Done!"));
        }
    }
}
