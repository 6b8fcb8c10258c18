using System;

using Java.IO;
using Android.Content;
using Android.Net;
using Android.App;
using Android.Graphics;


namespace BrasaVel.Share
{
    public class GenericShareAndroid
    {
        /// <summary>
        /// Creates generic share intent.
        /// </summary>
        /// <returns>The intent.</returns>
        private Intent SendableIntent()
        {
            Intent intent = new Intent();
            return intent.SetAction(Intent.ActionSend);
        }

        /// <summary>
        /// Creates and returns a Text intent.
        /// </summary>
        /// <returns>The intent.</returns>
        private Intent TextIntent()
        {
            return SendableIntent().SetType("text/plain");
        }

        /// <summary>
        /// does the actual share popup
        /// </summary>
        /// <param name="intent">Intent.</param>
        private void DoTheShare(Intent intent)
        {
            // NewTask is needed because StartActivity is called on the application context rather
            // than on an Activity.
            Intent shareIntent = Intent.CreateChooser(intent, "Share via...");
            shareIntent.AddFlags(ActivityFlags.NewTask);

            Android.App.Application.Context.StartActivity(shareIntent);
        }

        /// <summary>
        /// do text sharing
        /// </summary>
        public void ShareText()
        {
            // This starts a plain-text share with no ExtraText set.
            Intent intent = TextIntent();
            DoTheShare(intent);
        }

        /// <summary>
        /// used to share text and URL which has some text
        /// </summary>
        /// <param name="url">URL.</param>
        public void ShareURL(string url)
        {
            // The URL goes in as the share text, so the receiving app gets the text as it is.
            Intent intent = TextIntent().PutExtra(Intent.ExtraText, url);
            DoTheShare(intent);
        }
        /// <summary>
        /// share image
        /// </summary>
        /// <param name="directory">Directory of the image.</param>
        /// <param name="img">Image file name.</param>
        public void ShareImage(string directory, string img)
        {
            Java.IO.File file = new Java.IO.File(directory, img);

            Intent intent = SendableIntent().SetType("image/*");
            intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(file));
            DoTheShare(intent);
        }
    }
}
