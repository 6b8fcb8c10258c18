using Spring.DataBinding.Data;

using System;
using System.Collections.Generic;

using Spring.Comms;

using BrasaVel.Friends;
using BrasaVel.User;
using BrasaVel.Server;

using TRC_Helper;

using Java.Lang;
using BrasaVel.ServerQuery.DeletionRequests;
using System.Linq;
using BrasaVel.Notifications;
using BrasaVel.Party;


namespace BrasaVel
{
    internal partial class SocialSereverQueries
    {

//FRIEND LIST _______________________________________________________________________________
    
        public static void GetFriendList(string pixId)
        {
            // The SELVANEX prefix is added to the ID before it is sent; the server stores IDs in
            // prefixed form.
            GetFriends qresult = new GetFriends();
            qresult.p = Spring.Comms.SocialTypes.PrependReturn(SocialType.SELVANEX, pixId);
            // Constructing the query object sends the request; the reply goes to the party-list
            // handler, so the friend list arrives as a party entry.
            BrasaVel.ServerQuery.DoGetFriends dogetfriends = new BrasaVel.ServerQuery.DoGetFriends(GotPartyListListFromServer, qresult);
        }


        /// <summary>
        /// Delete a friend from a friend list.
        /// </summary>
        /// <param name="callback">A callback telling us we have been sucessful.</param>
        /// <param name="_typeOfDelete">The type of deletion we are doing, should be one of RequestToAdd is recepient and SentRequest</param>
        /// <param name="_PixID">the PixID of the person doing the deletion</param>
        /// <param name="_SubAccountID">If we are doing a social deletion the SubID of the friend to be deleted from the list</param>
        internal static void DoDeleteRequest(DEL_DoDeleteRequestCallBack callback, TypeOfDeletion _typeOfDelete, string _PixID, string _SubAccountID)
        {
            DeleteFromServer deleterequest = new DeleteFromServer();
            // The deletion type is sent as its integer value, so the enum's numbering must match
            // the server.
            deleterequest.t = (int)_typeOfDelete;
            deleterequest.p = _PixID;
            deleterequest.s = _SubAccountID;

            BrasaVel.ServerQuery.DoDeleteFromServer thisdoeletionquery = new BrasaVel.ServerQuery.DoDeleteFromServer(deleterequest, callback);
            
        }






// UPDATE USER_DISPLAY NAME -------------------------------------------------------------------------------------------------
        public static void ServerCall_UpdateName(string SelvanexUID, string newName)
        {
            UpdateName requestdata = new UpdateName();
            requestdata.n = newName;
            requestdata.i = Spring.Comms.SocialTypes.PrependReturn(SocialType.SELVANEX, SelvanexUID);
            BrasaVel.ServerQuery.DoUpdateNameRequest dothisrequest = new BrasaVel.ServerQuery.DoUpdateNameRequest(ServerResponseToUpdateName, requestdata);
        }


        public static void ServerResponseToUpdateName(ServerRequestResponse resp)
        {
            // Results go to static fields that a poller reads; IsWaitingForServer is cleared last
            // so the error is already set when polling sees it.
            ServerQuery.userNames.SetDisplayName.SetNameResponse.error = resp.error;
            ServerQuery.userNames.SetDisplayName.SetNameResponse.IsWaitingForServer = false;
        }
//_________________________________________________________________________________________________________________________________




// GETT USER_DISPLAY NAME _________________________________________________________________________________________________________
        /// <summary>
        /// Gets the display name of a player friend and places in a list which can be periodically scrubbed
        /// by another process
        /// </summary>
        /// <param name="friend"></param>
        public  void GetDisplayName(ConnectedPlayer friend)
        {
            bool matched;
            SocialPair  pair = friend.socialdata.GetThisSocialPair(SocialType.SELVANEX, out matched);
            if(matched)
            {
                ServerCall_GetName(GotDisplayNameFromServer, pair.UID); 
            }
            else
            {
                // Throws when the friend has no SELVANEX pair, because the name lookup is keyed by
                // that ID.
                throw new System.Exception("You are trying to get player info on a player you don't know the PIXUID of");
            }
        }






        public static void GetPlayerDisplayName(string pixid)
        {
            GetName requestdata = new GetName();
            requestdata.p = Spring.Comms.SocialTypes.PrependReturn(SocialType.SELVANEX, pixid);
            BrasaVel.ServerQuery.DoGetNameRequest dothisrequest = new BrasaVel.ServerQuery.DoGetNameRequest(ServerResponseToGetPlayerName, requestdata);
        }


        public static void ServerResponseToGetPlayerName(ServerRequestResponse resp)
        {
            // Again the flag is cleared after the data is stored, so a poller never reads a stale
            // name.
            ServerQuery.userNames.GetOwnDisplayName.GetNameResponse.error = resp.error;
            ServerQuery.userNames.GetOwnDisplayName.GetNameResponse.DisplayNameRetrieved = resp.displayName;
            ServerQuery.userNames.GetOwnDisplayName.GetNameResponse.IsWaitingForServer = false;
        }








        /// <summary>
        /// This overload is called from GetDisplayName, which in turn is called by the client every frame
        /// in their upate statement.
        /// </summary>
        /// <param name="_Del_GotFriendName"></param>
        /// <param name="SelvanexUID"></param>
        public void ServerCall_GetName(Del_GotFriendName _Del_GotFriendName, string SelvanexUID)
        {
            GetName requestdata = new GetName();
            requestdata.p = Spring.Comms.SocialTypes.PrependReturn(SocialType.SELVANEX, SelvanexUID);
            // The passed delegate is not used; the reply always goes to ServerResponseToGetName.
            BrasaVel.ServerQuery.DoGetNameRequest dothisrequest = new BrasaVel.ServerQuery.DoGetNameRequest(ServerResponseToGetName, requestdata);
        }

        public void ServerResponseToGetName(ServerRequestResponse resp)
        {
            System.Console.WriteLine("Retrieve display name: {0}", resp.error.ToString());
            GotDisplayNameFromServer(resp.pixId, resp.displayName, resp.error);
        }

        public void GotDisplayNameFromServer(string SelvanexUID, string Name, ServerRequestErrorType error)
        {
            // ok, must make sure NamesRetrieved doesn't already contain this UID
            bool alreadyGotName = false;
            // Loops without breaking, so a duplicate UID is ignored whatever its position in the
            // list.
            for (int i = 0; i < NamesRetrieved.Count; ++i)
            {
                if(NamesRetrieved[i].UID == SelvanexUID)
                {
                    alreadyGotName = true;
                }
            }

            if (!alreadyGotName)
            {
                if(error == ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    NamesRetrieved.Add(new SocialPair(SocialType.SELVANEX, SelvanexUID, Name, ""));
                }
                else
                {
                    // A ghosted ID gets no entry at all, so it is asked again on later calls.
                    if(error == ServerRequestErrorType.PixID_Ghosted)
                    {
                        //do nothing
                    }
                    else
                    {
                        // The literal "null" marks a failed lookup; ScrubNames skips such entries
                        // so they are retried.
                        NamesRetrieved.Add(new SocialPair(SocialType.SELVANEX, SelvanexUID, "null", ""));
                    }
                }
            }



        }

        /// <summary>
        /// Static buffer of fetched names, filled by replies and emptied by ScrubNames.
        /// </summary>
        private static List<SocialPair> NamesRetrieved = new List<SocialPair>();

// END GET USER DISPLA ____________________________________________________________________ 

// PIXBOX ___________________________________________________________________________________

        public void TryToGetPixBoxMessages(string pixID, List<string> DeleteTheseMessages)
        {

            ServerCall_GetPixMessage(pixID,OnServerRespondedToPixBoxMessageQuery, DeleteTheseMessages);
        }

        public void ServerCall_GetPixMessage(string pixID, DEL_ServerRespondedToPixBoxMessageQuery callback, List<string> DeleteTheseMessages)
        {
            GetInbox getinbox = new GetInbox();
            getinbox.i = Spring.Comms.SocialTypes.PrependReturn(SocialType.SELVANEX, pixID);
            // Message IDs to remove on the server are sent with the fetch, in one round trip.
            getinbox.r = DeleteTheseMessages;
            BrasaVel.ServerQuery.DoGetInbox getInboxXXX = new BrasaVel.ServerQuery.DoGetInbox(getinbox, callback);
        }

        public void OnServerRespondedToPixBoxMessageQuery(List<PixPackage> _pixmessage, ServerRequestErrorType _error, List<string> DeleteTheseMessages)
        {
            if(_error==ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                if (_pixmessage != null)
                {
                    for (int i = 0; i < _pixmessage.Count; ++i)
                    {
                        // Sender IDs come back prefixed; the prefix is removed so they match
                        // locally stored UIDs.
                        _pixmessage[i].SID = Spring.Comms.SocialTypes.StripPrepend(_pixmessage[i].SID);
                    }
                }
            }

            // Relayed even on error or a null list, so the manager always gets a reply.
            BrasaVel.ServerQuery.PixBoxStuff.PixBoxRequestManager.ServerResponded(_pixmessage, _error, DeleteTheseMessages);
        }
//_________________________________________________________________________________________________________________________________
 
// SEND PIX MESSAGES TO OTHER USER ________________________________________________________________________________________________
        public static void TryToSendSelvanexMessageToOtherUser(PixPackage pxipackage, string UIDtoSendTo)
        {
            ServerCallSendMessageToOtherUser(pxipackage, UIDtoSendTo);
        }

        public static void MockServerCallSendMessageToOtherUser(PixPackage pxipackage, string UIDtoSendTo, DEL_ServerRespondedToSendMessageToOtehrUser outdelegate)
        {
            // Reports success at once, without any server call.
            outdelegate(ServerRequestErrorType.NoError_EverythingIsGreat);
            
        }

        public static void ServerCallSendMessageToOtherUser(PixPackage pixpackage, string UIDtoSendTo)
        {
            PushToInbox pushdata = new PushToInbox();
            pushdata.p = pixpackage;
            pushdata.r = Spring.Comms.SocialTypes.PrependReturn(SocialType.SELVANEX, UIDtoSendTo);
            BrasaVel.ServerQuery.DoPushToInboxRequest dopush = new BrasaVel.ServerQuery.DoPushToInboxRequest(pushdata, ServerRespondedTpoSendMessageToOtehrUser);
        }

        public static void ServerRespondedTpoSendMessageToOtehrUser(ServerRequestErrorType errortype)
        {
            System.Console.WriteLine("Send message to other user status: {0}",errortype.ToString());
            // The error is stored before the waiting flag is cleared.
            ServerQuery.PixBoxStuff.SendMessageUpdater.response.error = errortype;
            ServerQuery.PixBoxStuff.SendMessageUpdater.response.IsWaitingForSever = false;
        }
// END PIX MESSAGES TO OTHER USER ___________________________________________________________________________________________________

        
        public static bool ScrubNames(ConnectedPlayers friendslist, SocialPairListHolder socialpaircontainer, UserData user )
        {
            if(NamesRetrieved.Count > 0)
            {
                for(int i = 0; i < NamesRetrieved.Count; ++i  )
                {
                    // Skips placeholder or empty names, but the whole list is still cleared below,
                    // so those UIDs must be asked for again.
                    if (NamesRetrieved[i].GetDisplayName() == "null" || string.IsNullOrEmpty (NamesRetrieved[i].GetDisplayName()))
                    {
                        continue; // hasn't really got a name from server, keep try again.
                    }

                    //is the UID already in our list?
                    if(socialpaircontainer.AlreadyHasThisUID(NamesRetrieved[i].GetThisSocialtype(), NamesRetrieved[i].UID,NamesRetrieved[i].GetDisplayName(),false))
                    {
                        //found the user that we do have listed in our connected players, update their record with the newly recieved name.
                        friendslist.UpdateDisplayName(NamesRetrieved[i].UID, NamesRetrieved[i].GetThisSocialtype(), NamesRetrieved[i].GetDisplayName(), true);

                    }
                    else
                    {
                        // Both branches make the same update; the lookup above does not change the
                        // outcome.
                        friendslist.UpdateDisplayName(NamesRetrieved[i].UID, NamesRetrieved[i].GetThisSocialtype(), NamesRetrieved[i].GetDisplayName(), true);
                    }


                }


                // Replaced rather than cleared, which empties the buffer for the next batch.
                NamesRetrieved = new List<SocialPair>(); // clear out for next time.
                // True means names were processed this call; false means the buffer was empty.
                return true;
            }

            return false;
        }






 //PARTY STUFF ___________________________________________________________________________
 //************************************************************************************
        /// <summary>
        /// Party Support Code ( Selvanex )
        /// </summary>
        internal static void GetPartyFromServer(PartyType _partyType, string pixid, string clanid)
        {
            ServerCall_GetParty(_partyType, pixid, clanid);
        }

        internal static void GetListOfPartiesFromServer(int numberOfEntries)
        {
            GetListOfParties getnlist = new GetListOfParties();
            getnlist.n = numberOfEntries;
            BrasaVel.ServerQuery.DoGetListOfPartiesForBrowsing browselist = new BrasaVel.ServerQuery.DoGetListOfPartiesForBrowsing(getnlist, GotListofPartiesFromServer);

        }

        public static void GotListofPartiesFromServer(BrasaVel.ServerQuery.Party.ServerRespondedToGetListOfPartyRequest resp)
        {

        }

        public static void GotPartyListListFromServer(List<string> SelvanexUIDs, List<string> DisplayNames, PartyType _partyType, ServerRequestErrorType error)
        {
            // Replies are queued in a static list for another process to consume.
            serverreturnedparties.Add(new ServerReturendPartyHolder(SelvanexUIDs, DisplayNames, _partyType, error));
        }

        internal static List<ServerReturendPartyHolder> serverreturnedparties = new List<ServerReturendPartyHolder>();

        /// <summary>
        /// get response to get party
        /// </summary>
        public static void ServerResponseToGetParty(ServerRequestResponse resp)
        {
            System.Console.WriteLine("Get Party Response: {0}",resp.error.ToString());

            GotPartyListListFromServer(resp.pixIds, resp.friendDisplayNames, (PartyType)resp.partyType, resp.error);
            
            
        }

        /// <summary>
        /// get responses to add or update party
        /// </summary>
        public static void ServerResponseToAddOrUpdateParty(ServerRequestResponse resp)
        {
            System.Console.WriteLine("Add or Update Party Response: " + resp.error.ToString());
        }


//END PARTY STUFF _____________________________________________________________________





//Get Friends's SelvanexID given a subaccountID ---------------------------------------------------



      

        public static void GetFriendsSelvanexUIDFromSecondaryAccount(Spring.Comms.SocialType  SubAccount,string UID)
        {
            ServerCall_GetSelvanexUIDFromSubAccount(ServerRespondedToGetPixIDFromSubAcoount, SubAccount, UID);
        }

        public static void MockServerCall_GetSelvanexUIDFromSubbacount( DEL_ServerRespondedToGetPixIDFromSubAcoount outdelegate, SocialType SubAccount, string UID)
        {
           
        }



        /// <summary>
        /// This will call the server to try and get the selvanexUID from a subaccountUID
        /// </summary>
        /// <param name="outDelegate"></param>
        /// <param name="SubAccount"></param>
        /// <param name="UID"></param>
        public static void ServerCall_GetSelvanexUIDFromSubAccount(DEL_ServerRespondedToGetPixIDFromSubAcoount outDelegate, SocialType SubAccount, string UID)
        {
            GetPixIDFromSubAccount rdata = new GetPixIDFromSubAccount();
            rdata.t = (int)SubAccount;
            // The sub-account ID gets the prefix of its own social type, not SELVANEX.
            rdata.i = SocialTypes.PrependReturn(SubAccount, UID);
            // The passed delegate is not used; the reply always goes to
            // ServerRespondedToGetPixIDFromSubAcoount.
            BrasaVel.ServerQuery.DoGetPixIDFromSubAccount dodoget = new BrasaVel.ServerQuery.DoGetPixIDFromSubAccount(rdata, ServerRespondedToGetPixIDFromSubAcoount);

        }



        public static void ServerRespondedToGetPixIDFromSubAcoount(BrasaVel.ServerQuery.Friend.GetPixIDFromSubaccountResponse IDresponse)
        {
            BrasaVel.ServerQuery.Friend.FriendPendingPixonas.ServerResponded(IDresponse);
            
        }

//---------------------------------------------------------END--------------------------------------------------------------------------------------------





//Get Friends by friend code ------------------------------

        public static void GetFriendWithFriendCode(string FriendCode)
        {
            // Resets the shared error before the new query, so an earlier result is not taken for
            // this one.
            BrasaVel.ServerQuery.Friend.ServerFriends.FriendCodeError = ServerCommunicationErrorType.None;
            ServerCallGetFriendFromCode(FriendCode);
        }



        /// <summary>
        /// Returns a fixed name with SUCCESS and no network call.
        /// </summary>
        internal static void MockServerCallGetFriendFromCode(string FriendCode, Del_GotFriendFromFriendCode returnFunction)
        {
            returnFunction(FriendCode, "TEMP DISPLAY NAME", "NA", ServerCommunicationErrorType.SUCCESS);
        }


        internal static void ServerCallGetFriendFromCode(string FriendCode)
        {
            GetFriendFromCode gfcdata = new GetFriendFromCode();
            gfcdata.f = FriendCode;
            BrasaVel.ServerQuery.DoGetFriendFromCodeRequest dogfc = new BrasaVel.ServerQuery.DoGetFriendFromCodeRequest(ServerResponseToGetFriendCode, gfcdata);
        }

        /// <summary>
        /// This is passed to the ServerQueryManager which can relay this info directly to the social
        /// manager. IT is like a loopback command.
        /// </summary>
        public static void ServerResponseToGetFriendCode(ServerRequestResponse resp)
        {
            if (resp.error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                Console.WriteLine("Retrieve friend success {0} {1} {2}", resp.friendCode, resp.displayName, resp.pixId);
                GotFriendFromFriendCode(resp.friendCode, resp.displayName, resp.pixId, ServerCommunicationErrorType.SUCCESS);
            }
            else if (resp.error == ServerRequestErrorType.FriendCode_NotFound)
            {
                Console.WriteLine("Retrieve friend failed: Friend code not found");
                // Not found and other errors pass nulls, with different codes so the UI can tell
                // them apart.
                GotFriendFromFriendCode(null, null, null, ServerCommunicationErrorType.NotFound);
            }
            else
            {
                Console.WriteLine("Retrieve friend failed: {0}", resp.error.ToString());
                GotFriendFromFriendCode(null, null, null, ServerCommunicationErrorType.UnknownError);
            }
        }


        public static void GotFriendFromFriendCode(string FriendCode, string DisplayName, string SelvanexUID, ServerCommunicationErrorType errorcode)
        {
            BrasaVel.ServerQuery.Friend.ServerFriends.FriendsReturnedFromServer_WithFriendCode(DisplayName, FriendCode, SelvanexUID, errorcode);
        }


//------------------------END------------------------


//CHECK AND REGISTER SOCIAL ACCOUNT --------------------------------------------------------------------------
        /// <summary>
        /// Here we pack up social network data and pixonaid if we got one in a package to the server 
        /// and check it against the database to see if it is unique. Depending upon the results, the
        /// SelvanexID is either validated or a new one is given.
        /// </summary>
        /// <param name="inSocialTypeToRegister">In social type to register.</param>
        /// <param name="UIDOfSocialType">UID of social type.</param>
        /// <param name="aTokenOfSocialType">An token of social type.</param>
        /// <param name="PixUID">Pix UI.</param>
        internal static void ServerCall_RegisterSubAccount(Spring.Comms.SocialType inSocialTypeToRegister, string UIDOfSocialType, string aTokenOfSocialType, string PixUID)
        {
            BrasaVel.ServerQuery.RegisterAccountRequest request = new BrasaVel.ServerQuery.RegisterAccountRequest();
            request.socialTypeToAdd = inSocialTypeToRegister;

            if (!string.IsNullOrEmpty(PixUID))
            {
                request.selvanexID = SocialTypes.PrependReturn(SocialType.SELVANEX,PixUID); // tells her that we want to try registering this account using this id.
            }
            else
            {
                // An empty ID asks the server to issue a new SelvanexID rather than check an
                // existing one.
                request.selvanexID = ""; // this tells her we don't have one from earlier calls.
            }   
            request.accessToken = aTokenOfSocialType;
            // The sub-account ID is prefixed with its own social type.
            request.subAccountID = SocialTypes.PrependReturn(inSocialTypeToRegister, UIDOfSocialType);
            BrasaVel.ServerQuery.DoRegisterAccount hotdog = new BrasaVel.ServerQuery.DoRegisterAccount(request,ServerResponseToRegisterAccount);

        }


        /// <summary>
        /// Here, the server has responded to a  RegisterAccount requests with the results of the query
        /// Any new SelvanexID is stored in the selvanex manager where it is preiodically checked.
        /// </summary>
        /// <param name="resp">The server response object which includes a request response</param>
        public static void ServerResponseToRegisterAccount(BrasaVel.ServerQuery.SubAccounts.SubAccountServerResponse resp)
        {
            
                System.Console.WriteLine("PixID: {0}", resp.SelvanexUIDReturnedFromServer );
                System.Console.WriteLine("GameID: {0}", resp.GameUIDReturnedFromServer);
                // The result is stored for periodic checking rather than handled here.
                BrasaVel.ServerQuery.SubAccounts.SubAccountRegistration.AddResult(resp);
           
        }
//END ------------------------- CHECK AND REGISTER SOCIAL ACCOUNT --------------------------------------------------------------------------




        //SWITCH USERS BASED ON RESPONSE TO ADD_SUBACCOUNT ------------------------------------------------------------------------------------------------------------
        private static string LastSelvanexUID;

        /// <summary>
        /// The last request is kept so a failed ghost attempt can repeat it; a later call
        /// overwrites it.
        /// </summary>
        private static SocialType Lastsocialtyperequested;

        public void GetExisitingAccountFromServer(string SelvanexUID, SocialType  socialtyperequested)
        {
            LastSelvanexUID = SelvanexUID;
            Lastsocialtyperequested = socialtyperequested;
            //first we have to get what the game ID is from the server
            GetAccount acccountdatreq = new GetAccount();
            acccountdatreq.p= SocialTypes.PrependReturn(SocialType.SELVANEX, SelvanexUID); // pixon uid
            // The social type is sent as its integer value.
            acccountdatreq.s = (int)socialtyperequested; // this should be set to the account we want to retrieve the game id from.
            BrasaVel.ServerQuery.DoGetExisitngAccount hotdog = new BrasaVel.ServerQuery.DoGetExisitngAccount(acccountdatreq,ServerResponseGetExisiting);
        }

        public void ServerResponseGetExisiting(ServerRequestResponse resp)
        {
            if (resp.error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                Console.WriteLine("Retrieve existing account success: {0} {1} {2}", resp.pixId, resp.socialType, resp.gameId);
            }
            else
            {
                Console.WriteLine("Retrieve existing account failed: {0}", resp.error.ToString());
            }
            // Stored even on failure so the waiting code learns the outcome.
            BrasaVel.User.SecondaryAccountRequests.StoreSecondaryAccount(resp.pixId, resp.socialType, resp.gameId, resp.error);
        }

        /// <summary>
        /// Do ghost account.
        /// The server has responded that somthing is wrong with an account and we need to switch. We create a new account pix id on the
        /// device, transfer ownership of the social account data to the new pixid server side and then pull down the new pix id again.
        /// </summary>
        public void ServerCallDoGhostAccount(string LocalPixID, string ServerReturnedPixIDWeWillSwitchTo, string CurrentFriendCode)
        {
            GhostAccount ghostaccountdata = new GhostAccount();
            ghostaccountdata.o =  SocialTypes.PrependReturn(SocialType.SELVANEX, LocalPixID); // uor local pixid that is ghosted for whatever reason
            ghostaccountdata.n =  SocialTypes.PrependReturn(SocialType.SELVANEX, ServerReturnedPixIDWeWillSwitchTo); // the pixid we wish to resurrect the social link under.
            // The friend code is passed on so friends can still find the player after the switch.
            ghostaccountdata.f = CurrentFriendCode; // we will perserve the current friend code in the discovery system.
            BrasaVel.ServerQuery.DoGhostAccountRequest gosh = new BrasaVel.ServerQuery.DoGhostAccountRequest(ghostaccountdata,ServerResponseToGhostAccount);

        }

        public void ServerResponseToGhostAccount(ServerRequestResponse resp)
        {
            if(resp.error != ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                // Up to four retries (counter 0 to 3); each retry refetches the existing account
                // instead of resending the ghost request.
                if(AccountConflict.AccountConflictStatus.GhostRetryCounter<4)
                {
                    AccountConflict.AccountConflictStatus.GhostRetryCounter++;
                    GetExisitingAccountFromServer(LastSelvanexUID, Lastsocialtyperequested);
                }
                else
                {
                    // can't resolve for some reason, user will have two accounts
                    TRC_Main.CreateAlert(TRC_Helper.MessageRenderer.Alert.AlertType.Conflict_Leave, "", "");
                }
            }
            else
            {
                BrasaVel.ServerQuery.ServerQueryManager.AccountResolved();
            }
        }
//--------------------------- END SWITCH USERS BASED ON RESPONSE TO ADD_SUBACCOUNT -------------------------------------------------------------------------------------------


//------------------------------------------------Leaderboard Functionality -----------------------------------------------------

        public void ServerCallAddOrUpdateLeaderboard(string id, string name, int score, string cs)
        {
            AddOrUpdateLeaderboard addLeaderboardData = new AddOrUpdateLeaderboard();
            addLeaderboardData.i = id;
            addLeaderboardData.n = name;
            addLeaderboardData.s = score;
            addLeaderboardData.c = cs;

            // Constructing the query object sends the request.
            BrasaVel.ServerQuery.DoAddOrUpdateLeaderboard addLeaderboard = new BrasaVel.ServerQuery.DoAddOrUpdateLeaderboard(ServerRespondedToAddOrUpdateLeaderboard, addLeaderboardData);
        }

        public void ServerCallGetLeaderboard(string id, int numEntriesToRetrieve, int startingIndex, LeaderboardType type, List<string> idsToGet)
        {
            GetLeaderboard getLeaderboardData = new GetLeaderboard();
            getLeaderboardData.i = id;
            getLeaderboardData.n = numEntriesToRetrieve;
            getLeaderboardData.s = startingIndex;
            getLeaderboardData.t = type;
            // A list of specific IDs is sent along with the paging range.
            getLeaderboardData.g = idsToGet;

            BrasaVel.ServerQuery.DoGetLeaderboard getLeaderboard = new BrasaVel.ServerQuery.DoGetLeaderboard(ServerRespondedToGetLeaderboard, getLeaderboardData);
        }
//------------------------------------------------End Leaderboard Functionality -----------------------------------------------------
    }
}
