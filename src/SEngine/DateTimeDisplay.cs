/*
 * Chooses a date and time layout; each name shows its format by example.
 */
namespace SEngine
{
    public enum DateTimeDisplay
    {
        Numeric_6_15_2008,
        Day_Sunday_June_15_2008,
        Day2_Sunday_June_15_2008_hourmin_PM,
        Day2_Sunday_June_15_2008_hourminsec_PM,
        Numeric_PlusTime,
        Numneric_PlusTimeAndSeconds
    }
}
