using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.User;
using BrasaVel.User.PixBox;
using BrasaVel.AccountConflict;
using BrasaVel.ServerQuery.Events;
using BrasaVel.ServerQuery.Friend;
using BrasaVel.ServerQuery.Leaderboard;
using BrasaVel.ServerQuery.Party;
using BrasaVel.ServerQuery.PixBoxStuff;
using BrasaVel.ServerQuery.SubAccounts;
using BrasaVel.ServerQuery.userNames;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Sends the social manager's server requests one at a time, through the queries and managers
    /// that build them (SocialSereverQueries, PartyManager, EventScoreHandler ...). A request ends
    /// when the update that takes its reply in reports it handled; UpdateServerQuerys polls that
    /// update each frame and then starts the next request. Requests asked for meanwhile wait in
    /// order; party requests and leaderboard queries wait in PartyManager's and
    /// PendingScoreQueryHolder's own queues, which drop duplicates, and go after the others.
    /// </summary>
    public static class ServerQueryManager
    {
        /// <summary>
        /// The update that takes the running request's reply in; true once it has.
        /// </summary>
        static Func<UserData, bool> RunningRequest;

        class WaitingRequest
        {
            public Action Send;
            public Func<UserData, bool> Finished;

            public WaitingRequest(Action _Send, Func<UserData, bool> _Finished)
            {
                Send = _Send;
                Finished = _Finished;
            }
        }

        static List<WaitingRequest> WaitingRequests = new List<WaitingRequest>();

        static SocialSereverQueries serverQueries = new SocialSereverQueries();
        static PartyManager partyManager = new PartyManager();
        static GetOwnFriendCodeManager friendCodeManager = new GetOwnFriendCodeManager();
        static PendingScoreQueryHolder scoreQueries = new PendingScoreQueryHolder();
        static Func<UserData, bool> SubmitScoresFinished = EventScoreHandler.UpdateEventScoreHandler;

        /// <summary>
        /// True while a request runs or waits for one to end, so that callers ask for the next only
        /// once these are through.
        /// </summary>
        public static bool IsRunningServerRequest
        {
            get { return RunningRequest != null || WaitingRequests.Count > 0; }
        }

        /// <summary>
        /// Sends the request now if none is running, else once the ones before it have ended.
        /// </summary>
        static void Request(Action Send, Func<UserData, bool> Finished)
        {
            WaitingRequests.Add(new WaitingRequest(Send, Finished));
            if (RunningRequest == null)
            {
                StartNextRequest(null);
            }
        }

        /// <summary>
        /// Party requests need the user, so they start only from UpdateServerQuerys.
        /// </summary>
        static void StartNextRequest(UserData user)
        {
            if (WaitingRequests.Count > 0)
            {
                WaitingRequest next = WaitingRequests[0];
                WaitingRequests.RemoveAt(0);
                RunningRequest = next.Finished;
                next.Send();
                return;
            }

            if (user == null)
            {
                return;
            }

            if (partyManager.HasPendingCreatePartyRequests())
            {
                CreatePartyRequest req = partyManager.GetPendingCreatePartyRequest();
                RunningRequest = partyManager.UpdateCreateParty;
                partyManager.CreateParty(user, req.partyTypeToCreate, req.partyNameToCreate);
            }
            else if (partyManager.HasPendingFindPartyRequests())
            {
                FindPartyByIdRequest req = partyManager.GetPendingFindPartyRequest();
                RunningRequest = partyManager.UpdateFindPartyById;
                partyManager.FindPartyById(user, req.partyTypeToFind, req.partyIdToFind);
            }
            else if (partyManager.HasPendingJoinPartyRequests())
            {
                JoinPartyRequest req = partyManager.GetPendingJoinPartyRequest();
                RunningRequest = partyManager.UpdateJoinParty;
                partyManager.JoinParty(user, req.partyTypeToJoin, req.partyIdToJoin);
            }
            else if (partyManager.HasPendingGetPartyRequests())
            {
                PartyType type = partyManager.GetPendingGetPartyRequest();
                RunningRequest = partyManager.UpdateGetParty;
                partyManager.GetParty(user, type);
            }
            else if (partyManager.HasPendingExitPartyRequests())
            {
                ExitPartyRequest req = partyManager.GetPendingExitPartyRequest();
                RunningRequest = partyManager.UpdateExitParty;
                partyManager.ExitParty(user, req.partyTypeToExit, req.partyIdToExit);
            }
            else if (partyManager.HasPendingKickUserFromPartyRequests())
            {
                KickUserRequest req = partyManager.GetPendingKickUserRequest();
                RunningRequest = partyManager.UpdateKickUserFromParty;
                partyManager.KickUserFromParty(user, req.partyType, req.partyId, req.memberIdToKick, OwnPixID(user));
            }
            else if (partyManager.HasPendingUpdateUserRoleRequests())
            {
                UpdateUserRoleRequest req = partyManager.GetPendingUpdateUserRoleRequest();
                RunningRequest = partyManager.UpdateUpdateUserRole;
                partyManager.UpdateUserRole(user, req.partyType, req.partyId, req.memberId, OwnPixID(user), req.role);
            }
            else if (partyManager.HasPendingChangePartyNameRequests())
            {
                ChangePartyNameRequest req = partyManager.GetPendingChangePartyNameRequest();
                RunningRequest = partyManager.UpdateChangePartyName;
                partyManager.ChangePartyName(req.partyType, req.partyId, req.partyName, OwnPixID(user));
            }
            else
            {
                getScoreParams query = scoreQueries.getAndRemoveEntry();
                if (query != null)
                {
                    RunningRequest = EventScoreHandler.UpdateGetScores;
                    EventScoreHandler.GetScoreNow(query.LeaderBoardUID, query.PixID_OrClanID, query.IsGettingByPixID, query.GetThisManyBelowAndAbove, query.GetThisManyBelowAndAbove, query.ForceGetThisRank);
                }
            }
        }

        /// <summary>
        /// The id PartyManager sends as the acting player's.
        /// </summary>
        static string OwnPixID(UserData user)
        {
            bool HasPix;
            SocialPair pixPair = user.GetThisSocialPair(SocialType.Gamecenter, out HasPix);
            return HasPix ? pixPair.UID : "";
        }

        /// <summary>
        /// Called every frame: takes the friends' names that came back in, ends the running request
        /// once its reply is handled, and starts the next.
        /// </summary>
        public static void UpdateServerQuerys(UserData user)
        {
            user.Partylists.UpdateGettingFriendNames(user);

            if (RunningRequest != null && RunningRequest(user))
            {
                RunningRequest = null;
            }
            if (RunningRequest == null)
            {
                StartNextRequest(user);
            }
        }

//ACCOUNTS ______________________________________________________________________________
        public static void RegisterSubAccount(SocialType SubAccountType, string SubAccountUID, string SubAccountAToken, string PixUID)
        {
            Request(() => SocialSereverQueries.ServerCall_RegisterSubAccount(SubAccountType, SubAccountUID, SubAccountAToken, PixUID), SubAccountRegistration.UpdateSubAccountRegistration);
        }

        public static void TryToGetExistingAccount(SocialType socialtype, string SelvanexUID)
        {
            Request(() => serverQueries.GetExisitingAccountFromServer(SelvanexUID, socialtype), SecondaryAccountRequests.UpdateSecondaryAccountRequests);
        }

        /// <summary>
        /// The ghost request took the account over on the server: its data is fetched again.
        /// </summary>
        public static void AccountResolved()
        {
            AccountConflictStatus.GhostRetryCounter = 0;
            AccountConflictStatus.AccountNeedsToRefreshData = true;
        }

//DISPLAY NAMES _________________________________________________________________________
        /// <summary>
        /// Sent at once, beside the running request: the names come back in a batch that
        /// UpdateServerQuerys takes in.
        /// </summary>
        public static void GetDisplayNames(ConnectedPlayer friend)
        {
            serverQueries.GetDisplayName(friend);
        }

        public static void GetPlayerDisplayName(UserData user)
        {
            bool HasPix;
            SocialPair pixPair = user.GetThisSocialPair(SocialType.SELVANEX, out HasPix);
            if (HasPix)
            {
                Request(() => GetOwnDisplayName.DoGetOwnDisplayNameRequest(pixPair.UID), GetOwnDisplayName.UpdateGetOwnDisplayName);
            }
        }

        public static void TryToUpdateDisplayName(string NewName, string PixUID)
        {
            Request(() => SetDisplayName.DoDisplayNameRequest(new PlayerDisplayName(NewName, PixUID)), SetDisplayName.UpdateSetDisplayName);
        }

//FRIENDS _______________________________________________________________________________
        /// <summary>
        /// Without a pix id there is no code to ask for, and GetOwnFriendCode sends nothing.
        /// </summary>
        public static void GetOwnFriendCode(UserData user, bool forConflictRefresh)
        {
            bool HasPix;
            user.GetThisSocialPair(SocialType.SELVANEX, out HasPix);
            if (HasPix)
            {
                Request(() => friendCodeManager.GetOwnFriendCode(user, forConflictRefresh), friendCodeManager.UpdateGetOwnFriendCodeManager);
            }
        }

        public static void GetFriendsList(UserData user)
        {
            bool HasPix;
            SocialPair pixPair = user.GetThisSocialPair(SocialType.SELVANEX, out HasPix);
            if (HasPix)
            {
                Request(() => SocialSereverQueries.GetFriendList(pixPair.UID), thisuser => thisuser.Partylists.UpdateGetPartyFromServer(thisuser));
            }
        }

        public static void GetFriendFromFriendCode(string FriendCode)
        {
            Request(() => SocialSereverQueries.GetFriendWithFriendCode(FriendCode), ServerFriends.UpdateGettingFriendFromCode);
        }

        public static void GetFreindDataFromServer(SocialPair socialpair, bool AlsoSendFriendRequest)
        {
            Request(() => FriendPendingPixonas.DoRequestForFriendSelvanexID(socialpair, AlsoSendFriendRequest), FriendPendingPixonas.UpdateFriendPendingPixonas);
        }

//PARTIES _______________________________________________________________________________
        public static void GetPartyFromServer(PartyType partytype, UserData user, string clanId)
        {
            bool HasPix;
            SocialPair pixPair = user.GetThisSocialPair(SocialType.SELVANEX, out HasPix);
            if (HasPix)
            {
                Request(() => SocialSereverQueries.GetPartyFromServer(partytype, pixPair.UID, clanId), thisuser => thisuser.Partylists.UpdateGetPartyFromServer(thisuser));
            }
        }

        public static void CreateParty(UserData user, PartyType type, string partyName)
        {
            partyManager.AddCreatePartyRequestToQueue(type, partyName);
        }

        public static void ChangePartyName(UserData user, PartyType type, string partyId, string partyName)
        {
            partyManager.AddChangePartyNameRequestToQueue(type, partyId, partyName);
        }

        public static void FindPartyById(UserData user, PartyType type, string partyId)
        {
            partyManager.AddFindPartyByIdToQueue(type, partyId);
        }

        public static void JoinParty(UserData user, PartyType type, string partyId)
        {
            partyManager.AddJoinPartyToQueue(type, partyId);
        }

        public static void GetUserParty(UserData user, PartyType type)
        {
            partyManager.AddGetPartyToQueue(type);
        }

        public static void ExitParty(UserData user, PartyType type, string partyId)
        {
            partyManager.AddExitPartyToQueue(type, partyId);
        }

        public static void KickUserFromParty(UserData user, PartyType type, string partyId, string clanMemberId)
        {
            partyManager.AddKickUserFromPartyToQueue(type, partyId, clanMemberId);
        }

        public static void UpdatePartyUserRole(UserData user, PartyType type, string partyId, string clanMemberId, PartyUserRole role)
        {
            partyManager.AddUpdateUserRoleToQueue(type, partyId, clanMemberId, role);
        }

//PIXBOX ________________________________________________________________________________
        public static void TryToGetPixBoxMssages(string PixID, List<string> DeleteTheseMessages)
        {
            Request(() => serverQueries.TryToGetPixBoxMessages(PixID, DeleteTheseMessages), PixBoxRequestManager.UpdatePixBoxRequestManager);
        }

        public static void TryToSendMessageToOtherPlayer(SendableMessage messagetosend)
        {
            Request(() => SendMessageUpdater.DoSendMessageToOtherUser(messagetosend), SendMessageUpdater.UpsateSendingMessageToServer);
        }

//EVENTS AND LEADERBOARDS _______________________________________________________________
        public static void TryTGetLatestEventsFromServer(UserData user)
        {
            Request(() => GetEventsManager.DoTryToGetEvents(user.userEvents.LastEventIndexGet), GetEventsManager.UpdategetEventsManager);
        }

        /// <summary>
        /// The scores join those waiting; a submission sends what waits when its turn comes, and
        /// sends nothing if an earlier one took them all.
        /// </summary>
        public static void SubmitEventScores(List<EventScoreInfo> ScoresToSubmit, UserData user)
        {
            EventScoreHandler.CheckScoresToSubmit(ScoresToSubmit, RunningRequest == SubmitScoresFinished);
            Request(() =>
            {
                if (EventScoreHandler.ScoresToSubmit.Count > 0)
                {
                    EventScoreHandler.SubmitScoresNow(user);
                }
            }, SubmitScoresFinished);
        }

        public static void GetScoreFromLeaderBoard(string LeaderboardUID, List<string> PixID_OrClanID, bool IsGettingByPixID, int GetThisManyBelowAndAbove, int ForceGetThisRank)
        {
            scoreQueries.AddThis(LeaderboardUID, PixID_OrClanID, IsGettingByPixID, GetThisManyBelowAndAbove, ForceGetThisRank);
        }
    }
}
