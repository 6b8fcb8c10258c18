/*
 * Process-wide log buffer reached through a lazily created single instance. AddLog appends,
 * HasLogs tests for entries, and GetLogs hands back a copy.
 */
using System.Collections.Generic;

namespace Spring.Comms
{
	/// <summary>
	/// This will aggregate all logs.
	/// </summary>
	internal class CommsLogger
	{
		private static CommsLogger instance;
		private CommsLogger()
		{
			logs = new List<string> ();
		}

		//Std Generic singleton.
		internal static CommsLogger Instance
		{
			get
			{
				if(instance == null)
				{
					instance = new CommsLogger();
				}
				
				return instance;
			}
		}

		private List<string> logs;
		internal void AddLog(string log)
		{
			logs.Add (log);
		}

		internal List<string> GetLogs(bool clearlogs)
		{
			// The copy is taken before clearing, so the returned list keeps its entries after the
			// buffer is emptied.
			List<string> outLogs = new List<string> (logs);

			if (clearlogs)
				logs.Clear ();

			return outLogs;
		}

		internal bool HasLogs()
		{
			return logs.Count > 0;
		}
	}
}
