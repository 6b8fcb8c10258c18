/*
 * Starts an Android send intent for one recipient, with the given subject and a body of the
 * caller's text followed by DeviceInfo's model and OS lines.
 */
using Android.Content;
using Android.App;
using Android.Graphics;

namespace SEngine
{
	public class Email_Sender
	{
		public static void SendEmail(string Heading, string TextBody, string EmailAddress, Activity activity)
		{
			var builder = new System.Text.StringBuilder();
			builder.AppendLine(TextBody);
			builder.AppendLine(DeviceInfo.GetDeviceInfo());

			var email = new Intent(Android.Content.Intent.ActionSend);
			email.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { EmailAddress });
			email.PutExtra(Android.Content.Intent.ExtraSubject, Heading);
			email.PutExtra(Android.Content.Intent.ExtraText, builder.ToString());
			// The message/rfc822 type limits handlers to email apps.
			email.SetType("message/rfc822");

			activity.StartActivity(email);
		}
	}
}
