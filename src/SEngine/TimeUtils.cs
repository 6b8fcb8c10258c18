/*
 * Formats a DateTime, or the gap between two DateTimes, as short countdown text using the
 * invariant culture, and shifts a DateTime by day, hour, minute and second amounts. When AutoTrim
 * is on, the formatters pick the coarsest layout that fits the span, and values under ten seconds
 * lose their leading zero. Any exception while formatting returns a fixed placeholder string
 * instead of propagating.
 */
using System;

namespace SEngine
{
    public static class TimeUtils
    {
        /// <summary>
        /// Example: a gap of 1 day 5 hours 30 minutes gives "1d 5", and 3 hours 12 minutes gives
        /// "3h 12". Gaps under an hour fall through to GetDifferenceInTimeAsString with its default
        /// trimming.
        /// </summary>
        public static string GetDifferenceInTimeAsString_TwoPrimeDigitOnly(DateTime End_Time, DateTime TimeNow)
        {
            try
            {
                var DeltaTime = End_Time.Subtract(TimeNow);

                if (DeltaTime.Days >= 1)
                {
                    return DeltaTime.Days.ToString() + "d " + DeltaTime.Hours.ToString();
                }
                else if (DeltaTime.Hours >= 1)
                {
                    return DeltaTime.Hours.ToString() + "h " + DeltaTime.Minutes.ToString();
                }
                return GetDifferenceInTimeAsString(End_Time, TimeNow);
            }
            catch { return "xx"; }
        }

        /// <summary>
        /// Adds raw tick counts, so the result's Kind is Unspecified whatever Source had, and
        /// negative arguments move the date backwards. Nothing here catches the exception thrown
        /// when the sum falls outside the DateTime range.
        /// </summary>
        public static DateTime AddToDateTime(DateTime Source, int Days, int Hours, int minutes = 0, int Seconds = 0)
        {
            TimeSpan Time = new TimeSpan(Source.Ticks);
            TimeSpan TimeToAdd = new TimeSpan(Days, Hours, minutes, Seconds);

            DateTime Result = new DateTime(Time.Ticks + TimeToAdd.Ticks);
            return Result;
        }

        /// <summary>
        /// Turns the DateTime's tick count into a TimeSpan, so the value is read as an elapsed time
        /// since DateTime.MinValue rather than as a calendar date. The colons are backslash-escaped
        /// because TimeSpan custom formats need literal characters escaped.
        /// </summary>
        public static string GetTimeAsString(DateTime TimeToConvert, string _format = "hh\\:mm\\:ss", bool AutoTrim = true)
        {
            try
            {
                TimeSpan ts = TimeSpan.FromTicks(TimeToConvert.Ticks);

                bool ForceEvenTwoSecondPlaceHolder = false;
                if (AutoTrim)
                {

                    // Checks run from largest unit to smallest. Example: 2 h 5 min 7 s matches
                    // "h\:mm\:ss" and gives "2:05:07", and 45 s gives "45". Exactly 10 hours falls
                    // to the single-h branch, which still prints "10".
                    if (ts.Days > 10)
                    {
                        _format = "dd\\:hh\\:mm\\:ss";
                    }
                    else if (ts.Days > 0)
                    {
                        _format = "d\\:hh\\:mm\\:ss";
                    }
                    else if (ts.Hours > 10)
                    {
                        _format = "hh\\:mm\\:ss";
                    }
                    else if (ts.Hours > 0)
                    {
                        _format = "h\\:mm\\:ss";
                    }
                    else if (ts.Minutes > 10)
                    {
                        _format = "mm\\:ss";
                    }
                    else if (ts.Minutes > 0)
                    {
                        _format = "m\\:ss";
                    }
                    else if (ts.Seconds > 9)
                    {
                        _format = "ss";
                    }
                    else
                    {
                        _format = "ss";
                        ForceEvenTwoSecondPlaceHolder = true;
                    }
                }

                // With AutoTrim off, the caller's _format is used unchanged; a format that
                // TimeSpan rejects throws here and ends in the catch.
                var TimeString = ts.ToString(_format, System.Globalization.CultureInfo.InvariantCulture);

                if (ForceEvenTwoSecondPlaceHolder)
                {
                    // Drops the leading zero for spans under ten seconds, so "07" becomes "7" and
                    // "00" becomes "0".
                    if (TimeString[0] == '0' && (TimeString.Length == 2))
                    {
                        TimeString = TimeString[TimeString.Length - 1].ToString();
                    }
                }

                return TimeString;
            }
            catch { return "?:??:??"; }
        }


        /// <summary>
        /// Uses the same trimming rules as GetTimeAsString, applied to End_Time minus TimeNow.
        /// </summary>
        public static string GetDifferenceInTimeAsString(DateTime End_Time, DateTime TimeNow, string _format = "hh\\:mm\\:ss", bool AutoTrim = true)
        {
            try
            {
                var DeltaTime = End_Time.Subtract(TimeNow);
                bool ForceEvenTwoSecondPlaceHolder = false;
                if (AutoTrim)
                {
                    if (DeltaTime.Days > 10)
                    {
                        _format = "dd\\:hh\\:mm\\:ss";
                    }
                    else if (DeltaTime.Days > 0)
                    {
                        _format = "d\\:hh\\:mm\\:ss";
                    }
                    else if (DeltaTime.Hours > 10)
                    {
                        _format = "hh\\:mm\\:ss";
                    }
                    else if (DeltaTime.Hours > 0)
                    {
                        _format = "h\\:mm\\:ss";
                    }
                    else if (DeltaTime.Minutes > 10)
                    {
                        _format = "mm\\:ss";
                    }
                    else if (DeltaTime.Minutes > 0)
                    {
                        _format = "m\\:ss";
                    }
                    else if (DeltaTime.Seconds > 9)
                    {
                        _format = "ss";
                    }
                    else
                    {
                        _format = "ss";
                        ForceEvenTwoSecondPlaceHolder = true;
                    }
                }

                var TimeString = DeltaTime.ToString(_format, System.Globalization.CultureInfo.InvariantCulture);

                if (ForceEvenTwoSecondPlaceHolder)
                {
                    if (TimeString[0] == '0' && (TimeString.Length == 2))
                    {
                        TimeString = TimeString[TimeString.Length - 1].ToString();
                    }
                }

                return TimeString;
            }
            catch { return "?:??:??"; }
        }
    }
}
