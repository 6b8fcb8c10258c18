/*
 * A plain data record for a notification. The constructor fills a placeholder title, message and
 * ID and sets androidID to 0, leaving Action, Sound and the timer at their defaults.
 */
using System;

namespace BrasaVel.Notifications
{
	public class SpringNotification
	{
		
		public string Title;
		public string Message;
		public string Action;
		public string Sound;
		public DateTime NotificationTimer;
		public string NotificationID;
		public int androidID;
		public SpringNotification ()
		{
			Title = "Default Title";
			Message = "Default Message";
			NotificationID = "DefaultID";
			androidID = 0;
		}

	}
}
