namespace Spring.Comms
{
    /// <summary>
    /// None follows Count, so it is left out when iterating roles up to Count.
    /// </summary>
    public enum PartyUserRole
    {
        Member = 0, 
        Leader = 1, 
        Count = 2, 
        None = 3,

        // The names the callers use for the values above: a clan's creator is its leader
        // (CO_HEAD), and every other role a member.
        CO_HEAD = Leader,
        HEAD = Member,
        RANK_SPARRR = Member,
        Normal = Member,
        COUNT = Count,
        NONE = None,
        none = None
    }
}
