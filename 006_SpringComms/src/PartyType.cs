namespace Spring.Comms
{
    /// <summary>
    /// Count and None come after the real party kinds so loops up to Count skip None.
    /// </summary>
    public enum PartyType
    {
        FriendsList = 0, 
        DIF_Clan = 1, 
        TDD2_Clan = 2, 
        Count = 3, 
        None = 4
    }
}
