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
        None = 3
    }
}
