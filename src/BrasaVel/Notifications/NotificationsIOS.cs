/*
 * An iOS counterpart whose members return fixed results: notifications are reported as enabled and
 * the list is empty. Its create, cancel and clear calls do nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using System.Collections.Generic;

namespace BrasaVel.Notifications
{
	public class NotificationsIOS
	{
		public bool CheckIfNotificationEnabled()
		{
			return true;
		}

		void CreateNotification(string heading, string body, DateTime TimeOfNotifacation, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, NotificationsManager.RepeatType RepeatInterval = NotificationsManager.RepeatType.Year)
		{
			
		}

		/// <summary>
		/// Only sets the out flag to true; nothing is scheduled.
		/// </summary>
		public void CreateLocalNotification(string heading, string body, DateTime TimeOfNotifacation, out bool NotificationsAreEnabled, SoundEffect notificationsound = null, int UniqueIDForMessageType = 0, NotificationsManager.RepeatType RepeatType = NotificationsManager.RepeatType.Minute)
		{

			NotificationsAreEnabled = true;
		}

		public void CancelSpecificNotification(string id)
		{
		}

		public void ClearAllNotifications()
		{
		}

		public List<SpringNotification> GetAllNotifications()
		{
			return new List<SpringNotification> ();
		}
	}
}
