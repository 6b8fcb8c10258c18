namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Which request a ServerResultsEntry reports on.
    /// </summary>
    public enum CurrentServerRequestType
    {
        GettingFriendByFriendCode,
        SettingDisplayName,
        CreateParty,
        FindPartyById,
        JoinParty,
        GetParty,
        ExitParty,
        KickPartyUser,
        PromotePartyUser,
        ChangePartyName,

        // The names the readers use for the values above.
        ADD_FRIEND_WITH_CODE = GettingFriendByFriendCode,
        ADDFRIENDWITHCODE = GettingFriendByFriendCode,
        CHANGE_DISPLAY_NAME = SettingDisplayName,
        REQ_FIND_CLAN_BY_ID = FindPartyById,
        REQ_KICK_USER_FROM_PARTY = KickPartyUser,
        REQ_UPDATE_USER_STATE = PromotePartyUser
    }
}
