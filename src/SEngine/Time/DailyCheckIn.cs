using System;
using System.Timers;


using SEngine.Utils;

namespace SEngine.Time
{
    /// <summary>
    /// Stores the day of the last claimed check-in as whole days since DateTime's zero.
    /// </summary>
    public class DailyCheckIn 
    {

		private SEngine.Objects.Longfiscator_V1 dayoflastcheckin;
		private bool Allow24HourGrace;

		public DailyCheckIn(bool _Allow24HourGrace = true)
		{
			Allow24HourGrace = _Allow24HourGrace;
			dayoflastcheckin = new SEngine.Objects.Longfiscator_V1();
		}


		/// <summary>
		///  Check to see if the user had missed days. A check to see if they never open the app for over a day.
		///  This does not recognise the 24hour grace. If it is called and is a missed day, it will affect the
		///  recognition of the 24hour grace, jsut so you know 
		/// </summary>
		public bool CheckMissedADay(DateTimeManager datetime, out long DaysMissed)
		{
			DaysMissed = 0;
			// Time Things
			bool GotFromServer;
			DateTime t_ime = datetime.GetDateTimeNow(out GotFromServer);

			if (GotFromServer == true)
			{
				// Get Server DAte
				TimeSpan NowTimeSpan = new TimeSpan(t_ime.Ticks);

				// Stores yesterday so today can still be claimed. For example, last 100 and today
				// 103 give 2 days missed and store 102. Only runs with server time.
				if (dayoflastcheckin.GetUnvallidatedValue () < (long)NowTimeSpan.TotalDays - 1)
				{
					
					DaysMissed = (((long)NowTimeSpan.TotalDays - 1) - dayoflastcheckin.GetUnvallidatedValue ());
					dayoflastcheckin.ForceSetNewValue (((long)NowTimeSpan.TotalDays - 1));


					return true;
				}
			}

			return false;
		}


		public string SimpleGetTimeUntilnewDay(DateTimeManager datetime)
		{
			bool GotFromServer;
			string TimeUntil = GetTimeUntilNextCheckIn (datetime, out GotFromServer);


			if (GotFromServer == true)
			{
				// Time Things
				bool GotFromServer2;
				DateTime t_ime = datetime.GetDateTimeNow(out GotFromServer2);

				TimeSpan NowTimeSpan = new TimeSpan (t_ime.Ticks);

				// With server time, counts down to the start of day last + 2 whenever that is
				// still ahead, replacing the next-claim countdown.
				DateTime TemporaryTimeFor24Hour = new DateTime (new System.TimeSpan ((int)dayoflastcheckin.GetUnvallidatedValue () + 2, 0, 0, 0).Ticks);

				if (TemporaryTimeFor24Hour.Ticks > t_ime.Ticks)
				{
					GotFromServer = false;
					return TimeUtils.GetDifferenceInTimeAsString (TemporaryTimeFor24Hour, t_ime, "hh\\:mm\\:ss", true);
				}
			}
			return TimeUntil;
		}

		/// <summary>
		///  This should be called and constantly updated to see how much time we have until the next check in.
		/// </summary>
		public string GetTimeUntilNextCheckIn(DateTimeManager datetime, out bool IsReady)
		{
			// Time Things
			bool GotFromServer;
			DateTime t_ime = datetime.GetDateTimeNow(out GotFromServer);


			// The next claim opens at the start of day last + 1, on whichever clock GetDateTimeNow
			// used.
			DateTime TemporaryTime = new DateTime (new System.TimeSpan ((int)dayoflastcheckin.GetUnvallidatedValue () + 1, 0, 0, 0).Ticks);


			if (TemporaryTime.Ticks > t_ime.Ticks)
			{
				IsReady = false;
				return TimeUtils.GetDifferenceInTimeAsString (TemporaryTime, t_ime, "hh\\:mm\\:ss", true);
			}
			else
			{
				IsReady = true;
				return "00:00:00";
			}
		}

		public int GetDayOfThisCheckIn_UseForSeed(DateTimeManager datetime)
		{
			// Time Things
			bool GotFromServer;
			DateTime t_ime = datetime.GetDateTimeNow(out GotFromServer);

			// Get Server Time
			TimeSpan NowTimeSpan = new TimeSpan(t_ime.Ticks);
			// Whole days since DateTime's zero, so it stays the same all day whichever clock
			// answered.
			return (int)NowTimeSpan.TotalDays;
		}

		/// <summary>
		/// Return true if today's check in has already been claimed
		/// </summary>
		/// <returns><c>true</c>, if it has been claimed, <c>false</c> otherwise.</returns>
		public bool HasBeenClaimed(DateTimeManager datetime)
		{
			// Time Things
			bool GotFromServer;
			DateTime t_ime = datetime.GetDateTimeNow(out GotFromServer);

			// Get Server DAte
			TimeSpan LoadedTimeSpan = new TimeSpan((int)dayoflastcheckin.GetUnvallidatedValue(), 0, 0, 0);
			TimeSpan NowTimeSpan = new TimeSpan(t_ime.Ticks);

			// Claimed means the stored day is not before today.
			if ((long)LoadedTimeSpan.TotalDays < (long)NowTimeSpan.TotalDays)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true when today's check-in may be taken, and WillConsume also records it. With
		/// server time, whole days are compared. Without it, only the 24-hour grace can succeed.
		/// </summary>
		public bool TryToCollect(DateTimeManager datetime, bool WillConsume = true, bool ForceConsume = false)
		{
			// Time Things
			bool GotFromServer;

			bool DataCurrentlylast24Hour = false;
			// The flag read here gates both the grace path and the write-back below.
			long valname = dayoflastcheckin.GetvallidateValue (ref DataCurrentlylast24Hour);


			DateTime t_ime = datetime.GetDateTimeNow(out GotFromServer);


			if (GotFromServer == true)
			{

				// Get Server DAte
				TimeSpan NowTimeSpan = new TimeSpan(t_ime.Ticks);

				if ((long)NowTimeSpan.TotalDays > valname)
				{
					if (WillConsume == true)
					{
						dayoflastcheckin.ForceSetNewValue ((long)NowTimeSpan.TotalDays);
					}
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				if (Allow24HourGrace == true)
				{
					if (DataCurrentlylast24Hour == true)
					{
						bool GotFromServer2;
						DateTime ServerTime = datetime.GetLastServerTime(out GotFromServer2);
						TimeSpan ServerTimeSpan = new TimeSpan(System.DateTime.UtcNow.Ticks);
						TimeSpan RecordedTimeSpan = new TimeSpan(ServerTime.Ticks);

						// Grace applies when the last server time fell on the stored day and the
						// device clock is on the next day.
						if (GotFromServer2 == true && (long)RecordedTimeSpan.TotalDays == valname  &&  (long)ServerTimeSpan.TotalDays == valname + 1)
						{
							if (WillConsume == true)
								dayoflastcheckin.SmartAddValue_MinimumThreshold (false, 1, dayoflastcheckin.GetUnvallidatedValue(), dayoflastcheckin.GetUnvallidatedValue() + 2);

							return true;
						}
					}
				}
			}



			// On failure with server time, the value read above is written back. Without server
			// time, only ForceConsume writes, and it writes the device's current day.
			if (DataCurrentlylast24Hour == false || ForceConsume == true)
			{
				// Set the previous value as valid
				if (GotFromServer == true)
				{
					// Set the datetime as being the previous value that was valided beforehand
					dayoflastcheckin.ForceSetNewValue (valname);
				}
				else
				{
					if (ForceConsume == true)
					{
						dayoflastcheckin.ForceSetNewValue((long)(new TimeSpan (System.DateTime.UtcNow.Ticks).TotalDays));
					}
				}
			}



			return false;
		}



		public void SaveDailyCheckIn(Writer writer)
		{
			// Version goes before the value, and the Reader constructor must read in this order.
			writer.WriteInt ("x", VersionNumber);

			dayoflastcheckin.SaveObfiscator (writer);
		}

		public DailyCheckIn(Reader reader, bool _Allow24HourGrace = true)
		{
			Allow24HourGrace = _Allow24HourGrace;
			int VersionNumberLoaded = 0;
			reader.ReadInt ("x", ref VersionNumberLoaded);


			// the thing
			dayoflastcheckin = new SEngine.Objects.Longfiscator_V1 (reader);
		}
			

		
		private static int VersionNumber;
	}
}
