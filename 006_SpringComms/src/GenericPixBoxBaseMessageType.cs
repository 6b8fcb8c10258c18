namespace Spring.Comms
{
    /// <summary>
    /// Count marks the number of real message kinds; NotGenericMessage sits after it so it is not
    /// counted among them.
    /// </summary>
    public enum GenericPixBoxBaseMessageType
    {
        RemoteUserSentFriendnRequest = 0, 
        RemoteUserConfirmedFriendnRequest = 1, 
        RemoteUserDeletedFriendFromFriendsList = 2, 
        RemoteUserChangedDisplayName = 3, 
        RemoteUserWantsToJoinLocalUsersClan = 4, 
        RemoteUserAskedThisUserToJoingTheirClan = 5, 
        RemoteUserRespondedToClanRequest = 6, 
        RemoteUserApprovedYouToJoinClan = 5, 
        RemoteUserRejectedYouToJoinClan = 6, 
        RemoteUserKickedThisUserFromClan = 7, 
        RemoteUserRoleChangedInClan = 8, 
        RemoteUserSentClanInvite = 9, 
        RemoteUserChangedClanName = 10, 
        GiftPack_GameSpecific = 11,                                      
        Count = 12, 
        NotGenericMessage = 13                                     
    }
}
