/*
 * Tracks a timed window from StartTime to TimeWillEnd using a DateTimeManager clock that reports
 * whether the current time came from a server. Without server time, most checks accept device time
 * only if the server was reached at least once and within the last day, and report a DateTimeError
 * code otherwise. Windows are opened or extended through AddHoursToActivePeriod, which
 * SetNewNonExtendableTimeWinow calls after setting both times to now. IsTimePackActive clears the
 * active flag once the end has passed. State is saved and loaded as a fixed sequence of fields.
 */
using System;

namespace SEngine.Time
{
	public class TimePack
	{
		public TimePack(TimePackType _TimePackType)
		{
			SaveVersionNumber = 0;
			timepacktype = _TimePackType;
			ServerTimeWhenTimeTravel = default(DateTime);
			ErrorTimeAtTimeTravel = default(DateTime);
			StartTime = default(DateTime);
			TimeWillEnd = default(DateTime);
		}

		public bool IsTimePackActive(DateTimeManager datetimemanager, out DateTimeError error)
		{
			error = DateTimeError.OK;
			if (!TimeWindowPackIsActive)
			{
				return false;
			}
			bool flag;
			DateTime dateTimeNow = datetimemanager.GetDateTimeNow(out flag, false);
			if (flag)
			{
				if (dateTimeNow < TimeWillEnd)
				{
					return true;
				}
				TimeWindowPackIsActive = false;
				return false;
			}
			else
			{
				// Device time is accepted for one day after the last server fetch; past that, the
				// pack reads as inactive with an error, while its flag stays set.
				DateTime timeOfLastServerGet = datetimemanager.TimeOfLastServerGet;
				timeOfLastServerGet = timeOfLastServerGet.AddDays(1.0);
				if (dateTimeNow > timeOfLastServerGet)
				{
					error = DateTimeError.OverTwentyFourHoursSinceServerConnect;
					return false;
				}
				if (!datetimemanager.TimeHasBeenGotFromServerAtLeastOnce())
				{
					error = DateTimeError.DateTimeHasNeverBeenRetrievedFromInternet;
					return false;
				}
				if (dateTimeNow < TimeWillEnd)
				{
					return true;
				}
				TimeWindowPackIsActive = false;
				return false;
			}
		}

		public bool TimeIsComplete(DateTimeManager datetimemanager, bool AllowServerTimeOnly)
		{
			bool flag;
			// True once the end time has passed. With AllowServerTimeOnly, the current time must
			// also have come from the server.
			return datetimemanager.GetDateTimeNow(out flag, false) > TimeWillEnd && (!AllowServerTimeOnly || flag);
		}

		public string GetTImeRemainingAsString(DateTimeManager datetimemanager, bool IncludeSeconds = false)
		{
			bool flag;
			string result = "";
			if (!IncludeSeconds)
			{
				result = TimeUtils.GetDifferenceInTimeAsString_TwoPrimeDigitOnly(TimeWillEnd, datetimemanager.GetDateTimeNow(out flag, false));
			}
			else
			{
				result = TimeUtils.GetDifferenceInTimeAsString(TimeWillEnd, datetimemanager.GetDateTimeNow(out flag, false), "hh\\:mm\\:ss", true);
			}
			return result;
		}

		public string GetRemainingDayTimeLeftAsString(DateTimeManager datetimemanager, bool IncludeSeconds = false)
		{
			bool flag;
			string result = "";
			if (!IncludeSeconds)
			{
				// Counts down to one day after StartTime rather than to TimeWillEnd.
				result = TimeUtils.GetDifferenceInTimeAsString_TwoPrimeDigitOnly(StartTime.AddDays(1.0), datetimemanager.GetDateTimeNow(out flag, false));
			}
			else
			{
				result = TimeUtils.GetDifferenceInTimeAsString(StartTime.AddDays(1.0), datetimemanager.GetDateTimeNow(out flag, false), "hh\\:mm\\:ss", true);
			}
			return result;
		}

		public bool SetNewNonExtendableTimeWinow(int MinutesToAddXminusTwo, int SecondsToAddXMinueTwo, DateTimeManager datetimemanager, out DateTimeError error, bool IgnoreServerFlag = false)
		{
			bool based_On_Server_Time;
			DateTime dateTimeNow = datetimemanager.GetDateTimeNow(out based_On_Server_Time, false);
			// Both times are set to now first, so the window is a fresh span starting now. Without
			// server time and without the override, only the error is set. The return value is
			// true in every case, so callers must check error.
			if (IgnoreServerFlag || based_On_Server_Time)
			{
				TimeWillEnd = dateTimeNow;
				StartTime = dateTimeNow;
				AddHoursToActivePeriod(MinutesToAddXminusTwo, SecondsToAddXMinueTwo, datetimemanager, out error, IgnoreServerFlag);
			}
			else
			{
				error = DateTimeError.DateTimeHasNeverBeenRetrievedFromInternet;
			}
			return true;
		}

		public bool AddHoursToActivePeriod(int MinutesToAddXminusTwo, int SecondsToAddXMinueTwo, DateTimeManager datetimemanager, out DateTimeError error, bool IgnoreServerFlag = false)
		{
			error = DateTimeError.OK;
			bool result = false;
			bool flag;
			DateTime dateTimeNow = datetimemanager.GetDateTimeNow(out flag, false);
			// A server time earlier than StartTime means the start lies in the future; the window
			// is left unchanged.
			if (flag && StartTime > dateTimeNow)
			{
				result = true;
				error = DateTimeError.LastRecordedTimeInFuture;
			}
			else
			{
				// The return value is true whenever a check failed. It stays true even when
				// IgnoreServerFlag later resets error to OK.
				if (!flag)
				{
					DateTime timeOfLastServerGet = datetimemanager.TimeOfLastServerGet;
					timeOfLastServerGet = timeOfLastServerGet.AddDays(1.0);
					if (dateTimeNow > timeOfLastServerGet)
					{
						error = DateTimeError.OverTwentyFourHoursSinceServerConnect;
						result = true;
					}
				}
				if (!datetimemanager.TimeHasBeenGotFromServerAtLeastOnce())
				{
					result = true;
					error = DateTimeError.DateTimeHasNeverBeenRetrievedFromInternet;
				}
				if (IgnoreServerFlag && !flag)
				{
					error = DateTimeError.OK;
				}
				if (error == DateTimeError.OK)
				{
					// An expired end is first moved to now, so the added time counts from now; an
					// end still ahead is extended from where it is.
					if (TimeWillEnd < dateTimeNow)
					{
						TimeWillEnd = dateTimeNow;
					}
					StartTime = dateTimeNow;
					// Each argument is multiplied by -2, so callers pass minus half the wanted
					// amount: MinutesToAddXminusTwo = -15 adds 30 minutes.
					TimeWillEnd = TimeWillEnd.AddMinutes((double)(MinutesToAddXminusTwo * -2));
					TimeWillEnd = TimeWillEnd.AddSeconds((double)(SecondsToAddXMinueTwo * -2));
					TimeWindowPackIsActive = true;
				}
			}
			return result;
		}

		public void GetTimePassedSinceStarting(DateTimeManager datetimemanager, out int Hours, out int Minutes, out int Seconds, out DateTimeError error, bool IgnoreServerFlag = false)
		{
			Hours = 0;
			Minutes = 0;
			Seconds = 0;
			bool flag;
			DateTime dateTimeNow = datetimemanager.GetDateTimeNow(out flag, false);
			// Elapsed time is given as total hours with days folded in, plus minutes and seconds:
			// 1 day 2:03:04 gives 26, 3 and 4.
			if (StartTime < dateTimeNow)
			{
				TimeSpan timeSpan = dateTimeNow.Subtract(StartTime);
				Hours = timeSpan.Hours;
				Minutes = timeSpan.Minutes;
				Seconds = timeSpan.Seconds;
				int days = timeSpan.Days;
				if (days > 0)
				{
					Hours += days * 24;
				}
				error = DateTimeError.OK;
				// Device time gets the same one-day and fetched-at-least-once checks as elsewhere;
				// if either fails, the outputs are zeroed.
				if (!IgnoreServerFlag && !flag)
				{
					DateTime timeOfLastServerGet = datetimemanager.TimeOfLastServerGet;
					timeOfLastServerGet = timeOfLastServerGet.AddDays(1.0);
					if (dateTimeNow > timeOfLastServerGet)
					{
						error = DateTimeError.OverTwentyFourHoursSinceServerConnect;
						Hours = 0;
						Minutes = 0;
						Seconds = 0;
					}
					else if (!datetimemanager.TimeHasBeenGotFromServerAtLeastOnce())
					{
						error = DateTimeError.DateTimeHasNeverBeenRetrievedFromInternet;
						Hours = 0;
						Minutes = 0;
						Seconds = 0;
					}
				}
			}
			else
			{
				// A StartTime at or after now leaves all three outputs at zero.
				error = DateTimeError.LastRecordedTimeInFuture;
			}
		}

		public bool HasOneDayPassedForThisPlayer(DateTimeManager datetimemanager, out int DaysPassed, bool WillResetDate = true)
		{
			DaysPassed = 0;
			bool flag;
			DateTime dateTimeNow = datetimemanager.GetDateTimeNow(out flag, false);
			if (flag)
			{
				// Compares calendar days, not 24-hour spans, so 23:59 to 00:01 the next day counts
				// as one day.
				if (StartTime.DayOfYear != dateTimeNow.DayOfYear)
				{
					if (StartTime.Year != dateTimeNow.Year)
					{
						int num = dateTimeNow.Year - StartTime.Year;
						if (num > 0)
						{
							// Year crossings assume 365-day years. Starting on day 360 and
							// checking on day 5 of the next year gives 0 + 5 + 5 = 10.
							DaysPassed = 365 * (num - 1);
							DaysPassed += 365 - StartTime.DayOfYear;
							DaysPassed += dateTimeNow.DayOfYear;
						}
						else
						{
							// An earlier year or day marks HasTimeTravelled and leaves DaysPassed
							// at 0.
							HasTimeTravelled = true;
						}
					}
					else if (StartTime.DayOfYear < dateTimeNow.DayOfYear)
					{
						DaysPassed = dateTimeNow.DayOfYear - StartTime.DayOfYear;
					}
					else
					{
						HasTimeTravelled = true;
					}
					// StartTime moves to now whenever the day changed, including after time
					// travel, unless WillResetDate is false.
					if (WillResetDate)
					{
						StartTime = dateTimeNow;
					}
				}
				// Returns true whenever server time was available, even if no day passed. False
				// means device time only, and nothing was changed.
				return true;
			}
			return false;
		}

		public void AddHoursToTimePack()
		{
		}

		public void SaveTimePack(Writer writer)
		{
			// Every write uses the same "t" key, so this sequence must stay in step with
			// LoadTimePack, and DateTimes are stored as their Ticks.
			writer.WriteInt("t", SaveVersionNumber);
			writer.WriteByte("t", (byte)timepacktype);
			writer.WriteBool("t", TimeWindowPackIsActive);
			writer.WriteLong("t", StartTime.Ticks);
			writer.WriteLong("t", TimeWillEnd.Ticks);
			writer.WriteBool("t", HasTimeTravelled);
			writer.WriteLong("t", ServerTimeWhenTimeTravel.Ticks);
			writer.WriteLong("t", ErrorTimeAtTimeTravel.Ticks);
		}

		public void LoadTimePack(Reader reader)
		{
			// Reads fields back in the order SaveTimePack writes them, reusing one long for each
			// DateTime's ticks.
			reader.ReadInt("t", ref SaveVersionNumber);
			byte b = 0;
			reader.ReadByte("t", ref b);
			timepacktype = (TimePackType)b;
			reader.ReadBool("t", ref TimeWindowPackIsActive);
			long value = 0L;
			reader.ReadLong("t", ref value);
			StartTime = new DateTime(value);
			reader.ReadLong("t", ref value);
			TimeWillEnd = new DateTime(value);
			reader.ReadBool("t", ref HasTimeTravelled);
			reader.ReadLong("t", ref value);
			ServerTimeWhenTimeTravel = new DateTime(value);
			reader.ReadLong("t", ref value);
			ErrorTimeAtTimeTravel = new DateTime(value);
		}

		private int SaveVersionNumber;

		private bool TimeWindowPackIsActive;

		private DateTime StartTime;

		private TimePackType timepacktype;

		private bool HasTimeTravelled;

		public DateTime TimeWillEnd;

		private DateTime ErrorTimeAtTimeTravel;

		private DateTime ServerTimeWhenTimeTravel;
	}
}
