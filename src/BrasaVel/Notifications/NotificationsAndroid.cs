/*
 * Schedules local notifications through the Android alarm service and posts them when the alarm's
 * broadcast comes back to this same receiver. AlarmPendingIntent packs heading, body, identifier
 * and sound choice into a broadcast intent whose request code is the identifier.
 * CreateNotification hands that intent to AlarmManager as a one-shot or repeating alarm, and
 * OnReceive later reads the extras back to build and show the notification.
 * CancelSpecificNotification rebuilds the pending intent from the same identifier so the alarm
 * service can match and cancel it. Boot-completed broadcasts also arrive here but return at once.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Media;
using Android.OS;
using System.Collections.Generic;
using Android.Support.V4.App;
using SyviBex;

namespace BrasaVel.Notifications
{
	[BroadcastReceiver(Enabled=true)]
	[IntentFilter(new[]{"android.intent.action.BOOT_COMPLETED"})]
	public class NotificationsAndroid : BroadcastReceiver
	{
		// With UpdateCurrent, a second call with the same ID replaces the extras on the existing
		// pending intent instead of creating another one. Android matches pending intents by
		// request code and intent target, not by extras, which is how cancel and reschedule find
		// the same alarm.
		PendingIntent AlarmPendingIntent(string heading, string body, int uniqueIDForMessageType, SoundEffect soundEffect)
		{
			Intent intent;
			intent = new Intent(Application.Context, typeof(NotificationsAndroid));
			intent.PutExtra("body", body);
		intent.PutExtra("heading", heading);
		intent.PutExtra("identifier", uniqueIDForMessageType);
			// A null sound is recorded as the string "none"; otherwise only the sound's Name
			// travels in the intent, not the SoundEffect itself.
			if(soundEffect==null){
				intent.PutExtra("useSound", "none");
			}else{
				intent.PutExtra("useSound",soundEffect.Name);
			}
			return PendingIntent.GetBroadcast(Application.Context, uniqueIDForMessageType, intent, PendingIntentFlags.UpdateCurrent);
		}

		public override void OnReceive(Context context, Intent intent)
		{
			// A boot-completed broadcast stops here, so nothing is posted and no alarm is set up
			// again.
			if (intent.Action == Intent.ActionBootCompleted) {
				return;
			}
			NotificationManager notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
			// Tapping the notification opens the app's launch activity; ClearTop brings an
			// existing instance forward instead of stacking another on top.
			var contentIntent = context.PackageManager.GetLaunchIntentForPackage(context.PackageName);
			contentIntent.AddFlags(ActivityFlags.ClearTop);
			// The identifier extra, or 0 if it is absent, is used as this request code and as the
			// Notify ID below.
			PendingIntent pIntent = PendingIntent.GetActivity(context, intent.GetIntExtra("identifier",0) , contentIntent, PendingIntentFlags.UpdateCurrent);

			//Notification Builder
			Notification.Builder notificationBuilder = new Notification.Builder (Application.Context)
				.SetSmallIcon (Android.Resource.Drawable.IcDialogInfo)
				.SetContentTitle (intent.GetStringExtra ("heading"))
				.SetContentText (intent.GetStringExtra ("body"))
				.SetPriority (Notification.PriorityLow)
				.SetDefaults(NotificationDefaults.Vibrate) // Vibrate Phone After Message
				.SetContentIntent (pIntent)
				.SetAutoCancel (true);

			// When useSound is "none", the default notification sound plays. Any named sound
			// instead selects the default ringtone, so the chosen SoundEffect is never played.
			if (intent.GetStringExtra("useSound") == "none") {
				notificationBuilder.SetSound (RingtoneManager.GetDefaultUri (RingtoneType.Notification));
			} else {
				notificationBuilder.SetSound (RingtoneManager.GetDefaultUri (RingtoneType.Ringtone));
			}

			Notification notification = notificationBuilder.Build();
			// Notifying again with the same identifier replaces a notification of that ID that is
			// already shown.
			notificationManager.Notify (intent.GetIntExtra("identifier",0), notification);
		}
			

		// notificationsEnabled is always set to true. dateTime is subtracted from UtcNow, so
		// callers must pass UTC. For example, a target 90 s ahead gives 90000 ms and an alarm at
		// ElapsedRealtime()+90000. A target in the past gives a negative offset.
		public void CreateNotification(string heading, string body, DateTime dateTime, out bool notificationsEnabled, SoundEffect soundEffect, int uniqueIDForMessageType, NotificationsManager.RepeatType repeatType)
		{
			notificationsEnabled = true;
			var duration = new TimeSpan( dateTime.Ticks - DateTime.UtcNow.Ticks);

			// Create the pending intent
			PendingIntent pendingIntent =  AlarmPendingIntent(heading, body, uniqueIDForMessageType, soundEffect);

			AlarmManager alarmManager = (AlarmManager)Application.Context.GetSystemService(Context.AlarmService);
			NotificationManager notificationManager = Application.Context.GetSystemService(Context.NotificationService) as NotificationManager;

			NotificationCompat.Builder builder = new NotificationCompat.Builder(Application.Context)
				.SetAutoCancel(true)                // Dismiss from the notif. area when clicked
				.SetContentIntent(pendingIntent)
				.SetContentTitle(heading)       // Title message top row.
				.SetContentText(body)  // 2nd row message
				.SetDefaults(NotificationCompat.DefaultAll);                // Use current defaults (sound, vibrate, lights)

			// None sets a single wake-up alarm on the elapsed-time clock, so it can wake a
			// sleeping device.
			if (repeatType == NotificationsManager.RepeatType.None) 
			{
				alarmManager.Set (AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime () + ((long)duration.TotalMilliseconds), pendingIntent);
			}
			else
			{
				// Intervals are in milliseconds; a minute is written as 60000, and the other units
				// come from the AlarmManager day and hour constants.
				long interval = 0;

				switch (repeatType) 
				{
				case NotificationsManager.RepeatType.Minute:
					{
						interval = 60000;
						break;
					}
				case NotificationsManager.RepeatType.Hour:
					{
						interval = AlarmManager.IntervalHour;
						break;
					}
				case NotificationsManager.RepeatType.Day:
					{
						interval = AlarmManager.IntervalDay;
						break;
					}
				case NotificationsManager.RepeatType.Week:
					{
						// A week is 7 days, a month 30 days and a year 365 days, so repeats drift
						// against calendar months and leap years.
						interval = AlarmManager.IntervalDay * 7;
						break;
					}
				case NotificationsManager.RepeatType.Month:
					{
						interval = AlarmManager.IntervalDay * 30;
						break;
					}
				case NotificationsManager.RepeatType.Year:
					{
						interval = AlarmManager.IntervalDay * 365;
						break;
					}
				default:
					{
						// None is handled in the branch above, so only values outside the enum
						// reach this throw.
						throw new Exception ("ENUM TYPE FOR REPEATING NOTIFICATION INVALID");
					}
				}

				// Repeating alarms use the non-wakeup ElapsedRealtime clock and inexact delivery,
				// so the OS may batch them and delay them until the device wakes.
				alarmManager.SetInexactRepeating (AlarmType.ElapsedRealtime, SystemClock.ElapsedRealtime () + ((long)duration.TotalMilliseconds), interval, pendingIntent);
			}

			System.Console.WriteLine ("Local Notification Broadcasted");
		}
			


		// Empty strings and a null sound are enough here because only the ID and target take part
		// in matching. UpdateCurrent does overwrite the stored extras before the alarm is
		// cancelled. Notifications already on screen are left alone.
		public void CancelSpecificNotification(int androidID)
		{
			AlarmManager manager = (AlarmManager)Application.Context.GetSystemService (Context.AlarmService);
			PendingIntent pendingIntent =  AlarmPendingIntent("", "", androidID, null);
			manager.Cancel(pendingIntent);
		}

		public void CancelAllNotifications(int[] allNotificationIDs)
		{
		}
			

		// Returns a new empty list every time and logs a message.
		public List<SpringNotification> GetAllNotifications ()
		{
			System.Console.WriteLine ("Getting all Notifications can't be done in Android");
			return new List<SpringNotification> ();
		}
			

		public void TestGenericShare()
		{

		}
	}
}
