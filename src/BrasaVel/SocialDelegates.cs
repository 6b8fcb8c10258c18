/*
 * Declares callback types for server replies, each invoked with its results. The SocialDelegates
 * class has no members, so the delegates sit directly in the BrasaVel namespace and are used
 * without naming that class. Some delegates receive a single response object; others receive lists
 * plus a ServerRequestErrorType.
 */
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.User;
using BrasaVel.Server;
using TRC_Helper;
using Java.Lang;

using BrasaVel.Party;
using Spring.DataBinding.Data;





namespace BrasaVel
{
    /// <summary>
    /// This calls holds all delegate scheams for SocialManager.cs
    /// </summary>
    public class SocialDelegates
    {

    }

    // Each server request (the Do* classes in ServerQuery) hands its result to one of these.
    public delegate void DEL_ServerResponseToGetName(ServerRequestResponse resp);
    /// <summary>
    /// These delegates share one signature but are distinct types. The same method can be bound to
    /// any of them, but an instance of one cannot be assigned to another without wrapping it in a
    /// new delegate.
    /// </summary>
    public delegate void DEL_ServerResponseToUpdateName(ServerRequestResponse resp);
    public delegate void DEL_ServerResponseToGetFriendCode(ServerRequestResponse resp);
    public delegate void DEL_ServerResponseToGetOwnFCode(ServerRequestResponse resp);
    public delegate void DEL_ServerResponseToGhostAccount(ServerRequestResponse resp);
    public delegate void DEL_ServerResponse_GetExisiting(ServerRequestResponse resp);
    /// <summary>
    /// Unlike the single-response delegates, this one receives its result as separate arguments,
    /// with the error passed beside the two string lists and the party type rather than inside a
    /// response object.
    /// </summary>
    public delegate void Del_GotPartyListFromServer(List<string> SelvanexUIDs, List<string> DisplayNames, PartyType partyType, ServerRequestErrorType error);
    public delegate void DEL_ServerRespondedToGetPixIDFromSubAcoount(ServerQuery.Friend.GetPixIDFromSubaccountResponse resp);
    /// <summary>
    /// Handlers must accept a third list of strings alongside the messages and the error, even if
    /// they only use the messages.
    /// </summary>
    public delegate void DEL_ServerRespondedToPixBoxMessageQuery(List<PixPackage> pixmessages, ServerRequestErrorType error, List<string> DeleteTheseMessages);
    /// <summary>
    /// There is no payload, so the error value is the only outcome the handler gets.
    /// </summary>
    public delegate void DEL_ServerRespondedToSendMessageToOtehrUser(ServerRequestErrorType error);
    public delegate void DEL_ServerRespondedToAddOrUpdateLeaderboard(ServerQuery.Leaderboard.AddOrUpdateLeaderboardRequestResponse resp);
    public delegate void DEL_ServerRespondedToGetLeaderboard(ServerQuery.Leaderboard.GetLeaderboardRequestResponse resp);
    public delegate void DEL_ServerRespondedToCreateParty(ServerQuery.Party.ServerRespondedToCreatePartyRequest resp);
    public delegate void DEL_ServerRespondedToFindPartyById(ServerQuery.Party.ServerRespondedToSearchPartyByIDRequest resp);
    public delegate void DEL_ServerRespondedToJoinParty(ServerQuery.Party.ServerRespondedToJoinPartyRequest resp);
    public delegate void DEL_ServerRespondedToGetUserParty(ServerQuery.Party.ServerRespondedToGetPartyRequest resp);
    public delegate void DEL_ServerRespondedToExitParty(ServerQuery.Party.ServerRespondedToExitPartyRequest resp);
    public delegate void DEL_ServerRespondedToKickUserFromParty(ServerQuery.Party.ServerRespondedToKickUserFromPartyRequest resp);
    public delegate void DEL_ServerRespondedToUpdateUserRole(ServerQuery.Party.ServerRespondedToUpdateUserRoleRequest resp);
    public delegate void DEL_ServerRespondedToChangePartyName(ServerQuery.Party.ServerRespondedToChangePartyNameRequest resp);
    public delegate void DEL_ServerRespondedToGetListOfClanForBrowsing(ServerQuery.Party.ServerRespondedToGetListOfPartyRequest resp);
    /// <summary>
    /// Follows the same list-plus-error pattern as the party-list and message delegates, carrying
    /// score entries instead.
    /// </summary>
    public delegate void DelGetScoreResult(List<ServerQuery.Events.ScoreEntry> scores, ServerRequestErrorType error);
    public delegate void Del_SentScoreReply(ServerRequestErrorType error);


 


}
