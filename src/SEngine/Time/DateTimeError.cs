/*
 * Results of a date and time validity check, where OK means no error.
 */
namespace SEngine.Time
{
    public enum DateTimeError
    {
        OverTwentyFourHoursSinceServerConnect,
        LastRecordedTimeInFuture,
        DateTimeHasNeverBeenRetrievedFromInternet,
        OK
    }
}
