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
        NotGenericMessage = 13,

        // The names the senders (PixBox.Messages) and the receiver (User.PixBox) use for the kinds
        // above.
        FriendRequest = 0,
        SendSelfToOtherMessage = 0,
        RemoveFriend = 2,
        RemoveSelfWithOtherMessage = 2,
        NameChangedOnClient = 3,
        PlayerDisplayNameChanged = 3,
        ClanRequest = 4,
        NEWCLANMEMBERJOINED = 4,
        YOUARENOTAMEMBEROFTHISCLANANYMORE = 7,
        CLANYOURROLECHANGED = 8,
        ClanInvite = 9,
        INVITEYOUTOJOINACLAN = 9,
        SendGiftPack = 11,
        // Read by the receiver, which has no handling for it yet; nothing sends it.
        RemoveSelfWithNoOtherMessage = 14
    }
}
