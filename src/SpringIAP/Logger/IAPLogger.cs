/*
 * Collects log messages in one lazily created shared instance; CheckLog gives the caller a copy of
 * the pending messages and clears them.
 */
using System.Collections.Generic;

namespace SpringIAP.Logger
{
	internal class IAPLogger
	{
		List<string> messages;
		static IAPLogger instance;

		internal static IAPLogger Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new IAPLogger();
				}
				return instance;
			}
		}

		internal IAPLogger()
		{
			messages = new List<string>();
		}

		/// <summary>
		/// Returns how many messages were pending; when there are none, log is left untouched and 0
		/// is returned.
		/// </summary>
		internal int CheckLog(ref List<string> log)
		{
			int messageCount = messages.Count;
			if (messageCount > 0)
			{
				// Pass a copy rather than original since we want to delete the originals
				log = new List<string>(messages);
				messages.Clear();
			}
			return messageCount;
		}

		internal void AddLog(string message)
		{
			messages.Add(message);
		}
	}
}
