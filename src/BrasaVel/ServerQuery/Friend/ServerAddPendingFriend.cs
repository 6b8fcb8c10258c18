/*
 * Resolves other users' accounts into Selvanex friends by buffering server replies in static lists
 * and applying them to a UserData later. Replies from the ID lookup are copied into
 * SocialReturnedFromServer by ServerResponded, and friend-code replies go into
 * socialsForFriendCodes. UpdateFriendPendingPixonas and UpdateGettingFriendFromCode then drain
 * those buffers, adding friends, recording results, raising notifications and queuing
 * friend-request messages. DoRequestForFriendSelvanexID keeps the requested display name and the
 * add-to-list flag in single static fields that every buffered reply reads, so a newer request
 * overwrites them for replies still waiting. The other classes only carry data between these
 * steps.
 */
using System;
using System.Collections.Generic;
using BrasaVel.Server;
using BrasaVel.User;
using BrasaVel.Friends;
using BrasaVel.PixBox.Messages;
using BrasaVel.ServerQuery.Friend;
using TRC_Helper;
using TRC_Helper.Notifications;
using Spring.Comms;

namespace BrasaVel.ServerQuery.Friend
{
    /// <summary>
    /// One social account waiting for its Selvanex ID. IsForFriendRequest says whether a friend
    /// request should follow.
    /// </summary>
    internal class AddNewFriendRequest
    {
        public SocialPair socialpair;
        public bool IsForFriendRequest;
        public AddNewFriendRequest(SocialPair _socialpair, bool _IsForFriendRequest)
        {
            socialpair = _socialpair;
            IsForFriendRequest = _IsForFriendRequest;
        }
    }
}

namespace BrasaVel.ServerQuery.Friend
{
    internal class FriendPendingPixonas
    {
        internal static List<AddNewFriendRequest> socialsWaitingForServer = new List<AddNewFriendRequest>();
        /// <summary>
        /// Holds copies made by ServerResponded until UpdateFriendPendingPixonas handles them and
        /// swaps in an empty list.
        /// </summary>
        internal static List<GetPixIDFromSubaccountResponse> SocialReturnedFromServer = new List<GetPixIDFromSubaccountResponse>();

        /// <summary>
        /// Used only as the name in the FriendIDNotFound notification.
        /// </summary>
        static string DisplayNameRequested;

        /// <summary>
        /// When true, each successful reply also queues a friend-request message to the new friend.
        /// </summary>
        static bool IsAddingFriendToFriendsList;

        /// <summary>
        /// Starts the lookup and records this request's settings; the result is not handled here,
        /// as this class handles replies passed to ServerResponded.
        /// </summary>
        internal static void DoRequestForFriendSelvanexID(SocialPair socialpair, bool _IsAddingFriendToFriendsList)
        {
            IsAddingFriendToFriendsList = _IsAddingFriendToFriendsList;

            SocialSereverQueries.GetFriendsSelvanexUIDFromSecondaryAccount(socialpair.GetThisSocialtype(), socialpair.UID);
            DisplayNameRequested = socialpair.GetDisplayName();
        }

        /// <summary>
        /// Handles every buffered reply and then resets the buffer; returns false without touching
        /// the user when the buffer is empty.
        /// </summary>
        public static bool UpdateFriendPendingPixonas(UserData userdata)
        {
            if (SocialReturnedFromServer.Count > 0)
            {
                // Walks from the newest reply to the oldest; with replies A then B, B's
                // notification is added first.
                for (int i = SocialReturnedFromServer.Count - 1; i > -1; --i)
                {
                    if (SocialReturnedFromServer[i].error != ServerRequestErrorType.NoError_EverythingIsGreat)
                    {
                        // Failed replies still remove the matching pending connection, so it does
                        // not stay waiting; the returned entry is not used.
                        PendingConnection GetPendingConnection = userdata.connectionswaitingtoBeAdded.GetThisUserAndRemoveThemFromPendingList(SocialReturnedFromServer[i]);

                        if (SocialReturnedFromServer[i].error == ServerRequestErrorType.PixID_NotFound)
                        {
                            TRC_Main.notificationmanager.AddNewNotifications(
                                new NotificationInfo(DisplayNameRequested, NotificationType.FriendIDNotFound));
                        }
                        else if (SocialReturnedFromServer[i].error == ServerRequestErrorType.NoInternet)
                        {
                            TRC_Main.notificationmanager.AddNewNotifications(
                                new NotificationInfo("No internet connection", NotificationType.FriendAddedSuccessfully));
                        }
                        else if (SocialReturnedFromServer[i].error == ServerRequestErrorType.PixID_Ghosted)
                        {
                            //Just Continue. Refreshing the game should make it work again
                        }
                        else
                        {
                            // An error other than the three above ends the method with this
                            // exception before the buffer is reset, so all buffered replies stay
                            // in it.
                            throw new Exception("HANDLE THIS?");
                        }
                    }
                    else
                    {
                        PendingConnection pendingconnection = userdata.connectionswaitingtoBeAdded.GetThisUserAndRemoveThemFromPendingList(SocialReturnedFromServer[i]);

                        // A reply with no matching pending connection is dropped without effect.
                        if (pendingconnection != null)
                        {
                            bool hasSelvanexPair = false;
                            // The local user must have a Selvanex pair; otherwise this throws.
                            SocialPair thisUserSocialPair = userdata.GetThisSocialPair(SocialType.Selvanex, out hasSelvanexPair);
                            if (!hasSelvanexPair)
                                throw new Exception("Something is really very wrong");

                            // A reply that resolves to the local user's own Selvanex ID is
                            // skipped, so the user is never added as their own friend.
                            if (thisUserSocialPair.UID != SocialReturnedFromServer[i].PixUID)
                            {
                                List<SocialPair> socials = new List<SocialPair>();
                                socials.Add(pendingconnection.LocalSocialPair);
                                string addedName = pendingconnection.LocalSocialPair.GetDisplayName();
                                if ((TRC_Main.notificationmanager != null)) TRC_Main.notificationmanager.AddNewNotifications(
                                    new NotificationInfo(addedName + " added successfully", NotificationType.FriendAddedSuccessfully));
                                string name = pendingconnection.LocalSocialPair.GetDisplayName();
                                // Pairs the original social account with the resolved Selvanex
                                // account, so the friend is stored under both.
                                socials.Add(new SocialPair(SocialType.Selvanex, SocialReturnedFromServer[i].PixUID, name, ""));

                                // The friend is added to the parties recorded on the pending
                                // connection.
                                userdata.AddFriend(socials, pendingconnection.partiestoaddthisplayerto);
                                if (IsAddingFriendToFriendsList)
                                {
                                    SendableMessageFromClient friendRequest = new SendableMessageFromClient();
                                    bool hasconnection = false;
                                    bool DoesPlayerExist = false;
                                    ConnectedPlayer player = userdata.connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, SocialReturnedFromServer[i].PixUID, out DoesPlayerExist);
                                    // This lookup relies on AddFriend above having created the
                                    // connected player; a miss throws.
                                    if (DoesPlayerExist)
                                    {
                                        friendRequest.ConstructAsFriendRequest(userdata, player, out hasconnection);
                                        // The message is queued only when ConstructAsFriendRequest
                                        // reports a connection; the display-name refresh below
                                        // runs either way.
                                        if (hasconnection)
                                        {
                                            userdata.pendingsandablemessages.AddSendableMessage(friendRequest);
                                        }
                                        //Get friend's Display name in background. If this is a Ghosted player, update their display name.
                                        userdata.GetFriendDisplayNameFromServer(player);
                                    }
                                    else {
                                        //Not sure how this is possible
                                        throw new Exception("PLAYER CANNOT NOT EXIST!");
                                    }                                    
                                }
                            }
                        }
                    }
                }
                // Reached only after every reply was handled, so each reply is applied once.
                SocialReturnedFromServer = new List<GetPixIDFromSubaccountResponse>();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Buffers a copy rather than the caller's object, so later changes to IDresponse's fields
        /// do not reach the buffer.
        /// </summary>
        public static void ServerResponded(GetPixIDFromSubaccountResponse IDresponse)
        {
            SocialReturnedFromServer.Add(new GetPixIDFromSubaccountResponse(IDresponse));
        }
    }
}

namespace BrasaVel.ServerQuery.Friend
{ 
    internal class GetFriendsRequestResponse
    {
        public ServerRequestErrorType error;
        //These are written in case we want to expand on the types of IDs we ask for
        public List<FriendData> friendIds;//It should only be one item

    }
}

namespace BrasaVel.ServerQuery.Friend
{
    public class FriendData
    {
        public string name;
        public string pid;
    }
}

namespace BrasaVel.ServerQuery.Friend
{
    public class GetPixIDFromSubaccountResponse
    {
        public string PixUID;
        public string OriginalUID;
        public string DisplayName;
        public SocialType OriginalSocialType;
        public ServerRequestErrorType error;//When it returns as no error, it means it exists

        public GetPixIDFromSubaccountResponse()
        {

        }

        /// <summary>
        /// All five fields are strings or enums, so the copy shares no mutable state with its
        /// source.
        /// </summary>
        public GetPixIDFromSubaccountResponse(GetPixIDFromSubaccountResponse DeepCopyThis)
        {
            PixUID = DeepCopyThis.PixUID;
            OriginalUID = DeepCopyThis.OriginalUID;
            error = DeepCopyThis.error;
            OriginalSocialType = DeepCopyThis.OriginalSocialType;
            DisplayName = DeepCopyThis.DisplayName;
        }
    }
}

namespace BrasaVel.ServerQuery.Friend
{
    public class PendingFriendFromServer
    {
        public string PixUID;
        public string OriginalUID;
        public SocialType OriginalSocialType;
    }
}

namespace BrasaVel.ServerQuery.Friend
{
    internal class ServerFriends
    {
        /// <summary>
        /// Filled by FriendsReturnedFromServer_WithFriendCode with one holder per new Selvanex ID,
        /// and drained by UpdateGettingFriendFromCode.
        /// </summary>
        public static List<SocialPairListHolder> socialsForFriendCodes = new List<SocialPairListHolder>();
        /// <summary>
        /// Set by every friend-code reply and never reset by the update methods, so it keeps the
        /// last reply's code across calls.
        /// </summary>
        public static ServerCommunicationErrorType FriendCodeError;

        internal static void UpdatsServerFriends()
        {

        }

        /// <summary>
        /// Returns true if holders were handled, or if a non-success error was reported. Each
        /// holder must contain both a Selvanex pair and a FriendCode pair, or the UID reads throw.
        /// </summary>
        public static bool UpdateGettingFriendFromCode(UserData user)
        {
            if (socialsForFriendCodes.Count > 0)
            {
                for (int i = 0; i < socialsForFriendCodes.Count; ++i)
                {
                    bool boolean = false;
                    SocialPair socialpair = socialsForFriendCodes[i].GetThisSocialPair(SocialType.Selvanex, out boolean);

                    // The connection is added before the lookup by Selvanex ID further down, which
                    // throws if the player is missing.
                    user.connectedPlayers.AddNewPlayerConnection(socialsForFriendCodes[i].GetAllAvaialbleSocialPairs(), ref user.ThisUserWantsToSave, user, DoNotChangeDisplayNameIfDifferent: true);
                    user.Partylists.AddUserToParty(socialpair.UID, user.connectedPlayers, PartyType.Friend);

                    SocialPair FriendCode = socialsForFriendCodes[i].GetThisSocialPair(SocialType.FriendCode, out boolean);
                    // One result entry per holder, tagged with the current FriendCodeError and
                    // carrying the friend code in USefullString.
                    ServerResultsEntry result = new ServerResultsEntry(CurrentServerRequestType.GettingFriendByFriendCode, FriendCodeError);
                    result.USefullString = FriendCode.UID;
                    ServerRequestPublicStatue.serversresults.Add(result);

                    {
                        // A friend-request message is built only when UsingPixBox is set.
                        if (SocialManagerMain.UsingPixBox)
                        {
                            SendableMessageFromClient friendRequest = new SendableMessageFromClient();
                            ConnectedPlayer connectedfriend = null;
                            bool DoesPlayerExist = false;
                            connectedfriend = user.connectedPlayers.GetConnectedPlayerByID(SocialType.Selvanex, socialpair.UID, out DoesPlayerExist);

                            if (DoesPlayerExist)
                            {
                                bool succed = false;
                                friendRequest.ConstructAsFriendRequest(user, connectedfriend, out succed);//If this is successful, We're still waiting for an acceptance message back
                                if (succed)
                                {
                                    user.pendingsandablemessages.AddSendableMessage(friendRequest);
                                }
                            }
                            else {
                                throw new Exception("HOW IS THIS POSSIBLE!?");
                            }
                        }
                    }
                }
                // Resetting the buffer means each holder is applied once.
                socialsForFriendCodes = new List<SocialPairListHolder>();
                return true;
            }
            else {
                // With nothing buffered, any code other than None is still reported: SUCCESS adds
                // the entry but returns false, and any other code returns true. Example: a failed
                // lookup leaves the buffer empty, so this branch adds one entry and returns true.
                // Because FriendCodeError stays set, each later call does the same.
                if (FriendCodeError != ServerCommunicationErrorType.None)
                {
                    ServerRequestPublicStatue.serversresults.Add(new ServerResultsEntry(CurrentServerRequestType.GettingFriendByFriendCode, FriendCodeError));
                    if (FriendCodeError == ServerCommunicationErrorType.SUCCESS)
                    {

                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Only SUCCESS replies are buffered; the same Selvanex ID is never buffered twice.
        /// </summary>
        internal static void FriendsReturnedFromServer_WithFriendCode(string DisplayName, string FriendCode, string SelvanexID, ServerCommunicationErrorType errorcode)
        {
            bool ShouldAdd = true;
            // Recorded for every reply, successful or not, before anything else.
            FriendCodeError = errorcode;
            if (FriendCodeError == ServerCommunicationErrorType.SUCCESS)
            {
                for (int i = 0; i < socialsForFriendCodes.Count; ++i)
                {
                    // The loop keeps running after a match; any match in the buffer blocks the
                    // add.
                    if (socialsForFriendCodes[i].AlreadyHasThisUID(SocialType.Selvanex, SelvanexID, DisplayName, false))
                    {
                        ShouldAdd = false;
                    }
                }
                if (ShouldAdd)
                {
                    SocialPairListHolder holder = new SocialPairListHolder();
                    //changed, 31/01/2016, Pix owns this friend. not the friend's actual social account. That's irrelevant
                    holder.AddSocialType(SocialType.Selvanex, DisplayName, SelvanexID, "", true, null, false);
                    // This FriendCode pair is what UpdateGettingFriendFromCode later reports as
                    // USefullString.
                    holder.AddSocialType(SocialType.FriendCode, DisplayName, FriendCode, "", true, null, false);
                    socialsForFriendCodes.Add(holder);
                }
            }
        }
    }
}
