/*
 * How often event tickets come back: hourly, daily, weekly or monthly.
 */
namespace Spring.Comms.Core.GameEvents
{
    public enum Ev_TimePeriodForTickets
    {
        Hourly=0,
        Daily = 1,
        Weekly = 2,
        Monthly = 3
    }
}
