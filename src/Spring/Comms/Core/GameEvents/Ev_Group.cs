/*
 * Event groupings; no values are set, so they count up from Clan at zero.
 */
namespace Spring.Comms.Core.GameEvents
{
    public enum Ev_Group
    {
        Clan,
        Individual,
        All,
        Count,
        PremiumSale,
        RemovedEvent
    }
}
