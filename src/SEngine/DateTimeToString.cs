/*
 * Formats a DateTime with one of six standard .NET format specifiers, picked by the
 * DateTimeDisplay value, and reports through an out flag whether formatting threw.
 */
using System;

namespace SEngine
{
    public class DateTimeToString
    {
        public static string GstDateToString(DateTime datetime, DateTimeDisplay DateTimeDisplayType, out bool Crashed)
        {
            Crashed = false;
            try
            {
                switch (DateTimeDisplayType)
                {
                    case DateTimeDisplay.Numeric_6_15_2008:
                        return datetime.ToString("d");
                    case DateTimeDisplay.Day_Sunday_June_15_2008:
                        return datetime.ToString("D");
                    case DateTimeDisplay.Day2_Sunday_June_15_2008_hourmin_PM:
                        return datetime.ToString("f");
                    case DateTimeDisplay.Day2_Sunday_June_15_2008_hourminsec_PM:
                        return datetime.ToString("F");
                    case DateTimeDisplay.Numeric_PlusTime:
                        return datetime.ToString("g");
                    case DateTimeDisplay.Numneric_PlusTimeAndSeconds:
                        return datetime.ToString("G");
                }
            }
            catch
            {
                Crashed = true;
            }
            // Reached when formatting threw or when the enum value matches no case. Both return a
            // single space, and only the exception path sets Crashed to true.
            return " ";
        }
    }
}
