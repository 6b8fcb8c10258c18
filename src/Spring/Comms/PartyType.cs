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
        None = 4,

        // The names the callers use for the values above. The friends list comes from the server
        // as NONE; a PartyList can only be made for Lobby and the two Pixclubs.
        COUNT = Count,
        Lobby = FriendsList,
        friends = FriendsList,
        FRIENDS = FriendsList,
        Friend = FriendsList,
        OnlineTable = FriendsList,
        NONE = FriendsList,
        Pixclub1 = DIF_Clan,
        Pixclub2 = TDD2_Clan,
        clan = TDD2_Clan,
        CLAN = TDD2_Clan,
        none = None,
        NotInParty = None,
        PlayerCharacterGroup = FriendsList,
        Free = FriendsList,
        TEAM_FISHING = DIF_Clan,
        TEAM_DUNGEONS = TDD2_Clan
    }
}
