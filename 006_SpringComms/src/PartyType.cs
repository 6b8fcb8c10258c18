namespace Spring.Comms
{
    /// <summary>
    /// Count and None come after the real party kinds so loops up to Count skip None. A kind written
    /// "Name = Kind" is a second name for that kind.
    /// </summary>
    public enum PartyType
    {
        FriendsList = 0, 
        FRIENDS = FriendsList,
        PlayerCharacterGroup = FriendsList,
        DIF_Clan = 1, 
        TEAM_FISHING = DIF_Clan,
        TDD2_Clan = 2, 
        TEAM_DUNGEONS = TDD2_Clan,
        Count = 3, 
        None = 4,
        CLAN,
        Free
    }
}
