/*
 * A front end for local notifications. It turns a delay in seconds into a UTC DateTime and
 * forwards the request to the Android implementation kept in static fields. Each construction
 * overwrites both static fields, so every caller shares the objects from the newest manager. Until
 * one manager has been constructed, calls that reach androidNotifications would hit a null field.
 */
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using BrasaVel.Notifications;


namespace BrasaVel.Notifications
{
	public class NotificationsManager
	{
		/// <summary>
		/// None means one-shot. Each other value is turned into a millisecond interval by
		/// NotificationsAndroid.
		/// </summary>
		public enum RepeatType
		{
			Minute,
			Hour,
			Day,
			Week,
			Month,
			Year,
			None
		};

		public static NotificationsIOS iosNotifications;
		public static NotificationsAndroid androidNotifications;

		public NotificationsManager()
		{
			iosNotifications = new NotificationsIOS();
			androidNotifications = new NotificationsAndroid ();
		}

		public void ClearAllNotifications()
		{
		
		}

		/*
		 * Creates a non repeating notification that fires secondsToFire seconds from now.
		 * */
		public void CreateLocalNotification(string heading, string body, int secondsToFire, out bool NotificationsAreEnabled, bool WillVibrate = false, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, RepeatType RepeatUnit = RepeatType.None)
		{
			NotificationsAreEnabled = true;
			DateTime time = DateTime.UtcNow;

			// For example, secondsToFire 300 at 12:00:00 UTC gives 12:05:00 UTC. UTC matches the
			// UtcNow subtraction in NotificationsAndroid.
			time = time.AddSeconds (secondsToFire);
			
			// Only a RepeatUnit of None is forwarded. For any other value, the method returns with
			// the flag set and nothing scheduled; repeating notifications go through
			// CreateScheduledRepeatingLocalNotification.
			if (RepeatUnit == RepeatType.None) 
			{
				CreateLocalNotification(heading, body, time, out NotificationsAreEnabled, WillVibrate, notificationsound, UniqueIDForMessageType, RepeatUnit);
			} 
		}

		/*
		 * Creates a notification that fires at TimeOfFire.
		 * */
		public void CreateLocalNotification(string heading, string body, DateTime TimeOfFire, out bool NotificationsAreEnabled, bool WillVibrate = false, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, RepeatType RepeatUnit = RepeatType.None)
		{
			// WillVibrate is not passed on; vibration is set in OnReceive in every case. The out
			// flag comes from the Android call, which always sets true.
			androidNotifications.CreateNotification (heading, body, TimeOfFire, out NotificationsAreEnabled, notificationsound, UniqueIDForMessageType, RepeatUnit);
		}

		/*
		 * Creates a repeating notification that first fires secondsToFire seconds from now.
		 * */
		public void CreateScheduledRepeatingLocalNotification(string heading, string body, int secondsToFire, out bool NotificationsAreEnabled, bool WillVibrate = false, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, RepeatType RepeatUnit = RepeatType.Minute)
		{
			NotificationsAreEnabled = true;
			DateTime time = DateTime.UtcNow;
			time = time.AddSeconds (secondsToFire);

			// This method must produce a repeating alarm, so None is rejected before anything is
			// scheduled.
			if (RepeatUnit == RepeatType.None) 
			{
				throw new Exception("Create Non Repeating Notification Instead");
			}

			CreateLocalNotification(heading, body, time, out NotificationsAreEnabled, WillVibrate, notificationsound, UniqueIDForMessageType, RepeatUnit);

		}

		/*
		 * Gets all scheduled local notifications
		 * */
		public List<SpringNotification> GetAllScheduledLocalNotifications()
		{
			// The Android implementation always returns an empty list.
			return androidNotifications.GetAllNotifications();
		}

		public void CancelSpecifcNotifications(string index)
		{

		}

	}
}
