/*
 * Builds an Android send intent with the recipient, subject and body, then starts it from the
 * given activity so a mail app can compose the message.
 */
using Android.App;
using Android.Content;
using TRC_Helper.MessageRenderer;
using TRC_Helper;

namespace BrasaVel
{
    /// <summary>
    /// Email_ sender.
    /// </summary>
    public class Email_Sender
    {

        public static void SendEmail(string Heading, string TextBody, string EmailAddress, Activity activity)
        {
            Intent intent = new Intent(Android.Content.Intent.ActionSend);
            // ExtraEmail takes a string array, so the single address is wrapped in a one-element
            // array.
            intent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { EmailAddress });
            intent.PutExtra(Android.Content.Intent.ExtraSubject, Heading);
            intent.PutExtra(Android.Content.Intent.ExtraText, TextBody);
            intent.SetType("message/rfc822");
            activity.StartActivity(intent);
        }

    }
}
