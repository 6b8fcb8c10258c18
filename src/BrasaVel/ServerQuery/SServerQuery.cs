/*
 * Sends individual server requests through small single-use objects. Each constructor stores a
 * callback and any request details the reply will need, then calls DoRequest straight away, which
 * hands the packet to SpringCommManager.Singleton. If that send call returns false, the callback
 * runs at once with NoInternet. Otherwise the comm layer later passes the private handler either
 * the typed response or an ErrorDataPacket. The handler turns that object into a
 * ServerRequestErrorType plus any returned data and invokes the callback. Sub-account registration
 * also splits colon-joined ID and token lists from its reply.
 */
using System.Collections.Generic;
using System;

using BrasaVel.Server;
using BrasaVel.Selvanex;

using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;
using BrasaVel.ServerQuery.SubAccounts;
using BrasaVel.ServerQuery.Leaderboard;
using BrasaVel.ServerQuery.Party;



namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Registers a sub-account login. The reply's prefixed IDs are sorted by social type into the
    /// Selvanex slot or this game's slot of a SubAccountServerResponse.
    /// </summary>
    class DoRegisterAccount
    {
        /// <summary>
        /// Invoked with the mapped SubAccountServerResponse. It is assigned before DoRequest runs,
        /// because a failed send invokes it synchronously inside the constructor.
        /// </summary>
        SelvanexManager.DEL_ServerResponseToRegisterAccount delegateCallback;

        Spring.Comms.SocialType registerSocialType;

        /// <summary>
        /// Separator for the list of IDs and the list of tokens in a successful reply. It is the
        /// same character DoRequest replaces in the outgoing sub-account ID.
        /// </summary>
        private static char NameDelimiters = ':';

        /// <summary>
        /// Copied before DoRequest rewrites colons, so the OriginalSocialTypeUID reported back is
        /// built from the caller's unmodified ID.
        /// </summary>
        string SubAccountUID;

        /// <summary>
        /// Echoed to the callback as SocialTyoeRequested so the receiver knows which social type
        /// the reply belongs to.
        /// </summary>
        private Spring.Comms.SocialType SocialTypeRequested;

        /// <summary>
        /// Every field is set before DoRequest, since the send may fail and call back immediately;
        /// reordering these lines would hand the callback a half-initialised object.
        /// </summary>
        public DoRegisterAccount(RegisterAccountRequest request, SelvanexManager.DEL_ServerResponseToRegisterAccount inDelegate)
        {
            SubAccountUID = request.subAccountID;

            SocialTypeRequested = request.socialTypeToAdd;

            registerSocialType = request.socialTypeToAdd;

            delegateCallback = inDelegate;

            DoRequest(request);
        }

        /// <summary>
        /// Public and not guarded, so a second call sends another login whose reply goes through
        /// the same callback and fields.
        /// </summary>
        public void DoRequest(RegisterAccountRequest request)
        {
            string accessToken = request.accessToken;

            // Mutates the caller's request object in place; for example, a sub-account ID of "a:b"
            // is sent as "a_b" and stays "a_b" in the request afterwards.
            request.subAccountID = request.subAccountID.Replace(':', '_');

            // A false return means nothing was sent and CallToDelegate will not run, so the
            // NoInternet response below is the only callback for this attempt.
            bool result =
                SpringCommManager.Singleton.LoginWithSubAccount(accessToken, request.socialTypeToAdd, CallToDelegate, request.selvanexID, request.subAccountID);

            if (result == false)
            {
                SubAccountServerResponse response = new SubAccountServerResponse();
                response.error = ServerRequestErrorType.NoInternet;

                delegateCallback.Invoke(response);
            }
        }

        /// <summary>
        /// Receives either a Sub_LoginResponse on success or an ErrorDataPacket, and maps the first
        /// message head of an error packet to one error type. Unlike the other request classes
        /// here, connection loss maps to ServerTimeOut rather than NoInternet.
        /// </summary>
        private void CallToDelegate(object inResponse)
        {

            Sub_LoginResponse response = inResponse as Sub_LoginResponse;
            if (response == null)
            {
                ErrorDataPacket error = inResponse as ErrorDataPacket;

                // An object that is neither a login response nor an error packet is reported as a
                // timeout.
                if (error == null)
                {
                    SubAccountServerResponse delegateResponse = new SubAccountServerResponse();

                    delegateResponse.error = ServerRequestErrorType.ServerTimeOut;

                    delegateCallback.Invoke(delegateResponse);
                }
                else
                {
                    Console.WriteLine("Register subaccount error: " + error.MsgHeadStacks[0]);
                    // A missing head list, a lost connection and a timeout all produce
                    // ServerTimeOut in this class.
                    if (error.MsgHeadStacks == null
                        || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION
                        || error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                    {
                        SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
                        delegateResponse.error = ServerRequestErrorType.ServerTimeOut;

                        delegateCallback.Invoke(delegateResponse);
                    }
                    else if (error.MsgHeadStacks[0] == LoginError.FACEBOOK_PIX_ID_CONFLICT
                        || error.MsgHeadStacks[0] == LoginError.GAME_PIX_ID_CONFLICT
                        || error.MsgHeadStacks[0] == LoginError.GOOGLE_PIX_ID_CONFLICT)
                    {
                        SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
                        delegateResponse.error = ServerRequestErrorType.PixID_Conflict;
                        delegateCallback.Invoke(delegateResponse);
                    }
                    else if (error.MsgHeadStacks[0] == LoginError.FACEBOOK_NO_SUB_ACCOUNT
                        || error.MsgHeadStacks[0] == LoginError.GOOGLE_NO_SUB_ACCOUNT
                        || error.MsgHeadStacks[0] == LoginError.GAME_NO_SUB_ACCOUNT)
                    {
                        SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
                        delegateResponse.error = ServerRequestErrorType.Unassigned_None;
                        delegateCallback.Invoke(delegateResponse);
                    }
                    else if (error.MsgHeadStacks[0] == LoginError.FACEBOOK_PROVIDER_FAIL
                        || error.MsgHeadStacks[0] == LoginError.GOOGLE_PROVIDER_FAIL
                        || error.MsgHeadStacks[0] == LoginError.GAME_PROVIDER_FAIL)
                    {
                        SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
                        delegateResponse.error = ServerRequestErrorType.Unassigned_None;
                        delegateCallback.Invoke(delegateResponse);
                    }
					else if (error.MsgHeadStacks[0] == LoginError.GAME_PIX_ID_NOT_THERE)
					{
						SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
						delegateResponse.error = ServerRequestErrorType.Unassigned_None;
						delegateCallback.Invoke(delegateResponse);
					}
                    else if (error.MsgHeadStacks[0] == LoginError.PIX_NO_SUB_ACCOUNT)
                    {
                        SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
                        delegateResponse.error = ServerRequestErrorType.Unassigned_None;
                        delegateCallback.Invoke(delegateResponse);
                    }
                    else if (error.MsgHeadStacks[0] == LoginError.PIX_ACCES_TOKEN_WRONG)
                    {
                        SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
                        delegateResponse.error = ServerRequestErrorType.Facebook_RejectAToken;
                        delegateCallback.Invoke(delegateResponse);
                    }
                    else
                    {
                        SubAccountServerResponse delegateResponse = new SubAccountServerResponse();
                        delegateResponse.error = ServerRequestErrorType.Unassigned_None;
                        delegateCallback.Invoke(delegateResponse);
                    }
                }
            }
            else
            {
                // Both strings hold one entry each, or several entries joined by NameDelimiters;
                // entries are paired by position.
                string returnedPixID = response.PIXID;
                string accesTok = response.ATOK;

                SubAccountServerResponse delegateResponse = new SubAccountServerResponse();

                // Only a null ID list sets NoError_EverythingIsGreat explicitly; the non-null
                // branches fill the ID and token fields and leave error as constructed.
                if (returnedPixID != null)
                {
                    // For example, an ID string with one colon splits into two IDs, and the token
                    // string must then also split into exactly two tokens.
                    if (returnedPixID.IndexOf(NameDelimiters) > -1)
                    {

                        string[] pixIDs = returnedPixID.Split(NameDelimiters);
                        string[] accesTokens = accesTok.Split(NameDelimiters);

                        // Tokens are matched to IDs by index, so differing counts throw here and
                        // the callback is not invoked for this reply.
                        if(pixIDs.Length != accesTokens.Length)
                        {
                            throw new System.Exception("SOMETHING IS FUCKED");
                        }
                        
                        for(int x = 0; x < pixIDs.Length; x++)
                        {
                            string delimID = pixIDs[x];

                            Spring.Comms.SocialType type = Spring.Comms.SocialTypes.GetSocialTypeFromID(delimID);
                            
                            // Only the Selvanex ID and this game's own ID are kept; IDs of any other
                            // social type are skipped without error.
                            if(type == Spring.Comms.SocialType.SELVANEX)
                            {
                                // The stored UID has its type prefix removed by StripPrepend,
                                // while the token at the same index is stored as received.
                                delegateResponse.SelvanexUIDReturnedFromServer = Spring.Comms.SocialTypes.StripPrepend(delimID);
                                delegateResponse.SelvanexAccessTokenFromServer = accesTokens[x];
                            }
                            else if(type == SocialManagerMain.ThisGameSocial)
                            {
                                // Compared against SocialManagerMain.ThisGameSocial, so which IDs
                                // land in the game fields depends on that value at reply time.
                                delegateResponse.GameUIDReturnedFromServer = Spring.Comms.SocialTypes.StripPrepend(delimID);
                                delegateResponse.GameIDAccessTokenFromServer = accesTokens[x];
                            }
                        }
                    }
                    else
                    {
						// With no delimiter, a single ID is expected, and it must be a Selvanex ID;
						// any other type throws instead of invoking the callback.
						Spring.Comms.SocialType type = Spring.Comms.SocialTypes.GetSocialTypeFromID(returnedPixID);

                        if (type == Spring.Comms.SocialType.SELVANEX)
                        {
                            delegateResponse.SelvanexUIDReturnedFromServer = Spring.Comms.SocialTypes.StripPrepend(returnedPixID);
                            delegateResponse.SelvanexAccessTokenFromServer = accesTok;
                        }
                        else
                        {
                            throw new System.Exception("SHOULD BE SELVANEX");
                        }
                    }
                }
                else
                {
                    delegateResponse.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                }

                // Built from the copy taken in the constructor, not from the colon-replaced ID
                // that was sent.
                delegateResponse.OriginalSocialTypeUID = Spring.Comms.SocialTypes.StripPrepend(SubAccountUID);
                delegateResponse.SocialTyoeRequested = SocialTypeRequested;

                // Reached for every success reply that did not throw above, including a reply with
                // a null ID list.
                delegateCallback.Invoke(delegateResponse);
            }
        }
    }

    /// <summary>
    /// Looks up the display name for one ID and reports the name with the ID, or an error type with
    /// the ID.
    /// </summary>
    class DoGetNameRequest
    {
        DEL_ServerResponseToGetName delegateCallback;

        /// <summary>
        /// Holds the packet's p value as sent, prefix included; the stripped form goes back to the
        /// callback and the unstripped form is stored on a ghosted reply.
        /// </summary>
        string displayNameRequestedForPixId;

        /// <summary>
        /// The ID is captured before DoRequest so both the immediate failure path and the later
        /// reply can use it.
        /// </summary>
        public DoGetNameRequest(DEL_ServerResponseToGetName inDelegateCallback, GetName inDataPacket)
        {
            displayNameRequestedForPixId = inDataPacket.p;
            delegateCallback = inDelegateCallback;
            DoRequest(inDataPacket);
        }


        void DoRequest(GetName inDataPacket)
        {
            bool result = SpringCommManager.Singleton.DoRequest<GetNameResponse, GetName>(inDataPacket, CallToDelegate, true);

            if (result == false)
            {
                ServerRequestResponse request = new ServerRequestResponse();

                request.error = ServerRequestErrorType.NoInternet;

                delegateCallback(request);
            }
        }

        /// <summary>
        /// Every outcome sets pixId to the stripped requested ID, so the callback can tell which
        /// lookup a result, or an error, belongs to.
        /// </summary>
        void CallToDelegate(object resp)
        {
            GetNameResponse response = resp as GetNameResponse;

            ServerRequestResponse serverRequestResponse = new ServerRequestResponse();

            if (response == null)
            {
                ErrorDataPacket packet = resp as ErrorDataPacket;

                // A null packet, a literal no-internet head string or the comm layer's
                // NO_CONNECTION code all yield NoInternet.
                if (packet == null || packet.MsgHeadStacks[0] == "NOT CONNECTED TO INTERNET"
                    || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    serverRequestResponse.error = ServerRequestErrorType.NoInternet;
                }
                else if (packet.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    serverRequestResponse.error = ServerRequestErrorType.ServerTimeOut;
                }
                else if (packet.MsgHeadStacks[0] == RequestError.PIX_ID_GHOSTED)
                {
                    serverRequestResponse.error = ServerRequestErrorType.PixID_Ghosted;
                    GhostedPixIdHandler.OldPixId = displayNameRequestedForPixId;
                    GhostedPixIdHandler.NewPixId = packet.MsgBodyStacks[0];
                    GhostedPixIdHandler.HandleNow = true;
                }
                else
                {
                    serverRequestResponse.error = ServerRequestErrorType.Unassigned_None;
                }


                serverRequestResponse.pixId = Spring.Comms.SocialTypes.StripPrepend(displayNameRequestedForPixId);
            }
            else
            {
                // The name is taken from response.n as received; error is set to
                // NoError_EverythingIsGreat only on this branch.
                serverRequestResponse.displayName = response.n;
                serverRequestResponse.pixId = Spring.Comms.SocialTypes.StripPrepend(displayNameRequestedForPixId);
                serverRequestResponse.error = ServerRequestErrorType.NoError_EverythingIsGreat;
            }

            delegateCallback(serverRequestResponse);
        }
    }

    /// <summary>
    /// Sends a name update and reports only an error type; no request data is kept, since the reply
    /// carries nothing to echo back.
    /// </summary>
    class DoUpdateNameRequest
    {
        DEL_ServerResponseToUpdateName delegateCallback;

        public DoUpdateNameRequest(DEL_ServerResponseToUpdateName inCallback, UpdateName inDataPacket)
        {
            delegateCallback = inCallback;

            DoRequest(inDataPacket);
        }

        void DoRequest(UpdateName inDataPacket)
        {
            bool result = SpringCommManager.Singleton.DoRequest<UpdateNameResponse, UpdateName>(inDataPacket, CallToDelegate, true);

            if (result == false)
            {
                ServerRequestResponse request = new ServerRequestResponse();

                request.error = ServerRequestErrorType.NoInternet;

                delegateCallback(request);
            }
        }


        void CallToDelegate(object inResponse)
        {
            UpdateNameResponse response = inResponse as UpdateNameResponse;

            ServerRequestResponse serverRequestResponse = new ServerRequestResponse();
            if (response == null)
            {
                ErrorDataPacket packet = inResponse as ErrorDataPacket;

                // Only a null packet or NO_CONNECTION yields NoInternet; a timeout falls through
                // to Unassigned_None in this class.
                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    serverRequestResponse.error = ServerRequestErrorType.NoInternet;
                }
                else
                {
                    serverRequestResponse.error = ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            {
                // A typed response alone is not enough: NoError_EverythingIsGreat is set only when
                // response.s is true, otherwise Unassigned_None.
                if (response.s == true)
                {
                    serverRequestResponse.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                }
                else
                {
                    serverRequestResponse.error = ServerRequestErrorType.Unassigned_None;
                }
            }

            delegateCallback(serverRequestResponse);
        }
    }

    /// <summary>
    /// Resolves a friend code to an ID and display name and echoes the code back with them.
    /// </summary>
    class DoGetFriendFromCodeRequest
    {
        DEL_ServerResponseToGetFriendCode delegateCallback;

        /// <summary>
        /// Taken from the packet's f value before sending, so the success result can include the
        /// code without the reply containing it.
        /// </summary>
        string lastFriendCodeSent;
        public DoGetFriendFromCodeRequest(DEL_ServerResponseToGetFriendCode inDelegateCallback, GetFriendFromCode inDataPacket)
        {
            delegateCallback = inDelegateCallback;
            lastFriendCodeSent = inDataPacket.f;

            DoRequest(inDataPacket);
        }

        void DoRequest(GetFriendFromCode inDataPacket)
        {
            bool result = SpringCommManager.Singleton.DoRequest<FriendFromCodeResponse, GetFriendFromCode>(inDataPacket, CallToDelegate, true);

            if (result == false)
            {
                ServerRequestResponse request = new ServerRequestResponse();

                request.error = ServerRequestErrorType.NoInternet;

                delegateCallback(request);
            }
        }


        void CallToDelegate(object resp)
        {
            FriendFromCodeResponse response = resp as FriendFromCodeResponse;

            ServerRequestResponse serverRequestResponse = new ServerRequestResponse();

            if (response == null)
            {
                ErrorDataPacket packet = resp as ErrorDataPacket;

                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    serverRequestResponse.error = ServerRequestErrorType.NoInternet;
                }
                else if (packet.MsgHeadStacks[0] == "FRIEND CODE NOT FOUND")
                {
                    serverRequestResponse.error = ServerRequestErrorType.FriendCode_NotFound;
                }
                else
                {
                    serverRequestResponse.error = ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            {
                // The returned ID is stripped of its prefix; the display name is passed through
                // unchanged.
                serverRequestResponse.pixId = Spring.Comms.SocialTypes.StripPrepend(response.p);
                serverRequestResponse.displayName = response.d;
                serverRequestResponse.friendCode = lastFriendCodeSent;
                serverRequestResponse.error = ServerRequestErrorType.NoError_EverythingIsGreat;
            }

            delegateCallback(serverRequestResponse);
        }
    }

    /// <summary>
    /// Asks the server for the caller's own friend code and reports it through a
    /// ServerRequestResponse.
    /// </summary>
    class DoGetOwnFriendCodeRequest
    {
        DEL_ServerResponseToGetOwnFCode delegateCallback;

        public DoGetOwnFriendCodeRequest(DEL_ServerResponseToGetOwnFCode inDelegate, GetOwnFriendCode inDataPacket)
        {
            delegateCallback = inDelegate;
            DoRequest(inDataPacket);
        }

        void DoRequest(GetOwnFriendCode inDataPacket)
        {
            bool result = SpringCommManager.Singleton.DoRequest<GetOwnFriendCodeResponse, GetOwnFriendCode>(inDataPacket, CallToDelegate, true);

            if (result == false)
            {
                ServerRequestResponse request = new ServerRequestResponse();

                request.error = ServerRequestErrorType.NoInternet;

                delegateCallback(request);
            }
        }

        void CallToDelegate(object resp)
        {
            GetOwnFriendCodeResponse response = resp as GetOwnFriendCodeResponse;
            ServerRequestResponse serverRequestResponse = new ServerRequestResponse();
            if (response == null)
            {
                ErrorDataPacket packet = resp as ErrorDataPacket;

                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    serverRequestResponse.error = ServerRequestErrorType.NoInternet;
                }
                else
                {
                    serverRequestResponse.error = ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            {
                // The result is filled before the check below, but a null or empty code throws and
                // the callback is never invoked for that reply.
                serverRequestResponse.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                serverRequestResponse.friendCode = response.f;



                if (string.IsNullOrEmpty(response.f))
                {
                    throw new System.Exception("WE ARE FUCKED");
                }

            }

            delegateCallback(serverRequestResponse);
        }
    }

    /// <summary>
    /// Fetches the friends list and reports it through a four-argument callback; every call,
    /// success or failure, passes PartyType.NONE.
    /// </summary>
    class DoGetFriends
    {
        Del_GotPartyListFromServer delegateCallback;
        public DoGetFriends(Del_GotPartyListFromServer inCallback, GetFriends inRequest)
        {
            delegateCallback = inCallback;

            DoRequest(inRequest);
        }

        void DoRequest(GetFriends inRequest)
        {
            bool result = SpringCommManager.Singleton.DoRequest<GetFriendsResponse, GetFriends>(inRequest, CallToDelegate, true);

            if (result == false)
            {
                // All failure paths pass null for both lists, so the receiver must check the error
                // type before using them.
                delegateCallback(null, null, Spring.Comms.PartyType.NONE, ServerRequestErrorType.NoInternet);
            }
        }

        void CallToDelegate(object inResponse)
        {
            GetFriendsResponse response = inResponse as GetFriendsResponse;

            if (response != null)
            {
                List<string> pixIDs = new List<string>();
                // Each returned ID is stripped of its prefix in order; response.n goes to the
                // callback as received with no stripping.
                for (int x = 0; x < response.i.Count; x++)
                {
                    pixIDs.Add(Spring.Comms.SocialTypes.StripPrepend(response.i[x]));
                }


                delegateCallback(pixIDs, response.n, Spring.Comms.PartyType.NONE, ServerRequestErrorType.NoError_EverythingIsGreat);

            }
            else
            {
                ErrorDataPacket packet = inResponse as ErrorDataPacket;

                // Null packet or NO_CONNECTION gives NoInternet, TIMEOUT gives ServerTimeOut, any
                // other head gives Unassigned_None.
                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(null, null, Spring.Comms.PartyType.NONE, ServerRequestErrorType.NoInternet);
                }
                else if (packet.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    delegateCallback(null, null, Spring.Comms.PartyType.NONE, ServerRequestErrorType.ServerTimeOut);
                }
                else
                {
                    delegateCallback(null, null, Spring.Comms.PartyType.NONE, ServerRequestErrorType.Unassigned_None);
                }
            }
        }
    }

    /// <summary>
    /// Submits a leaderboard add or update and reports only an error type through
    /// AddOrUpdateLeaderboardRequestResponse.
    /// </summary>
    class DoAddOrUpdateLeaderboard
    {
        DEL_ServerRespondedToAddOrUpdateLeaderboard delegateCallback;

        public DoAddOrUpdateLeaderboard(DEL_ServerRespondedToAddOrUpdateLeaderboard inDel, AddOrUpdateLeaderboard inData)
        {
            delegateCallback = inDel;

            DoRequest(inData);
        }
        void DoRequest(AddOrUpdateLeaderboard inData)
        {
            bool result = SpringCommManager.Singleton.DoRequest<AddOrUpdateLeaderboardResponse, AddOrUpdateLeaderboard>(inData, CallToDelegate, true);

            if (result == false)
            {
                AddOrUpdateLeaderboardRequestResponse request = new AddOrUpdateLeaderboardRequestResponse();

                request.error = ServerRequestErrorType.NoInternet;

                delegateCallback(request);
            }
        }

        void CallToDelegate(object resp)
        {
            AddOrUpdateLeaderboardResponse response = resp as AddOrUpdateLeaderboardResponse;

            AddOrUpdateLeaderboardRequestResponse r = new AddOrUpdateLeaderboardRequestResponse();

            if (response == null)
            {
                ErrorDataPacket packet = resp as ErrorDataPacket;

                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    r.error = ServerRequestErrorType.NoInternet;
                }
                else
                {
                    r.error = ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            {
                // As with name updates, success requires response.s to be true; a false value
                // yields Unassigned_None.
                if (response.s == true)
                {
                    r.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                }
                else
                {
                    r.error = ServerRequestErrorType.Unassigned_None;
                }
            }

            delegateCallback(r);
        }
    }

    /// <summary>
    /// Fetches a leaderboard and hands its entries to the callback.
    /// </summary>
    class DoGetLeaderboard
    {
        DEL_ServerRespondedToGetLeaderboard delegateCallback;

        public DoGetLeaderboard(DEL_ServerRespondedToGetLeaderboard inDelegate, GetLeaderboard inData)
        {
            delegateCallback = inDelegate;

            DoRequest(inData);
        }

        void DoRequest(GetLeaderboard inData)
        {
            bool result = SpringCommManager.Singleton.DoRequest<GetLeaderboardResponse, GetLeaderboard>(inData, CallToDelegate, true);

            if (result == false)
            {
                GetLeaderboardRequestResponse request = new GetLeaderboardRequestResponse();

                request.error = ServerRequestErrorType.NoInternet;

                delegateCallback(request);
            }
        }

        void CallToDelegate(object resp)
        {
            GetLeaderboardResponse response = resp as GetLeaderboardResponse;

            GetLeaderboardRequestResponse r = new GetLeaderboardRequestResponse();

            if (response == null)
            {
                ErrorDataPacket packet = resp as ErrorDataPacket;

                // A timeout has no separate case here and ends as Unassigned_None.
                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    r.error = ServerRequestErrorType.NoInternet;
                }
                else
                {
                    r.error = ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            {
                r.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                // Entries are passed by reference from response.e, unconverted; on any error path
                // entries stays unset.
                r.entries = response.e;
            }

            delegateCallback(r);
        }
    }
    /// <summary>
    /// Renames a party. The whole request is kept because every reply path rebuilds the result from
    /// its t and n values.
    /// </summary>
    class DoChangePartyName
    {
        DEL_ServerRespondedToChangePartyName callback;
        /// <summary>
        /// Read by DelegateCallback after the reply arrives; if the caller changes this object
        /// after sending, the reported type and name change with it.
        /// </summary>
        ChangePartyName request;

        public DoChangePartyName(ChangePartyName inRequest, DEL_ServerRespondedToChangePartyName inCallback)
        {
            request = inRequest;

            callback = inCallback;

            DoRequest(inRequest);
        }

        void DoRequest(ChangePartyName inRequest)
        {
            bool result = SpringCommManager.Singleton.DoRequest<ChangePartyNameResponse, ChangePartyName>(inRequest, DelegateCallback, true);

            if (result == false)
            {
                // The immediate failure path reads inRequest, which is the same object stored in
                // request.
                callback(new ServerRespondedToChangePartyNameRequest(ServerRequestErrorType.NoInternet, (Spring.Comms.PartyType)inRequest.t, false, inRequest.n));
            }
        }

        void DelegateCallback(object resp)
        {
            ChangePartyNameResponse response = resp as ChangePartyNameResponse;

            if (response != null)
            {
                // A typed response always yields NoError_EverythingIsGreat; response.s is passed
                // as the third argument, while every failure path passes false there.
                ServerRespondedToChangePartyNameRequest serverResponded =
                    new ServerRespondedToChangePartyNameRequest(ServerRequestErrorType.NoError_EverythingIsGreat,
                    (Spring.Comms.PartyType)request.t, response.s, request.n);

                callback(serverResponded);
            }
            else
            {
                ErrorDataPacket packet = resp as ErrorDataPacket;

                // Null packet or NO_CONNECTION gives NoInternet, TIMEOUT gives ServerTimeOut,
                // other heads give Unassigned_None; the request's type and name are reported in
                // each case.
                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    ServerRespondedToChangePartyNameRequest serverResponded =
                    new ServerRespondedToChangePartyNameRequest(ServerRequestErrorType.NoInternet,
                    (Spring.Comms.PartyType)request.t, false, request.n);

                    callback(serverResponded);
                }
                else if (packet.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    ServerRespondedToChangePartyNameRequest serverResponded =
                    new ServerRespondedToChangePartyNameRequest(ServerRequestErrorType.ServerTimeOut,
                    (Spring.Comms.PartyType)request.t, false, request.n);

                    callback(serverResponded);
                }
                else
                {
                    ServerRespondedToChangePartyNameRequest serverResponded =
                    new ServerRespondedToChangePartyNameRequest(ServerRequestErrorType.Unassigned_None,
                    (Spring.Comms.PartyType)request.t, false, request.n);

                    callback(serverResponded);
                }
            }
        }
    }

    /// <summary>
    /// Creates a party and reports its type, and on success the values of the reply's c and n
    /// fields.
    /// </summary>
    class DoCreateParty
    {
        DEL_ServerRespondedToCreateParty delegateCallback;
        /// <summary>
        /// Cast from the request's t value in the constructor, so the same party type is reported
        /// on every path, including the immediate send failure.
        /// </summary>
        Spring.Comms.PartyType type;

        public DoCreateParty(CreateParty inDataRequest, DEL_ServerRespondedToCreateParty inDelegate)
        {
            type = (Spring.Comms.PartyType)inDataRequest.t;
            delegateCallback = inDelegate;

            DoRequest(inDataRequest);
        }

        void DoRequest(CreateParty inDataRequest)
        {
            bool result = SpringCommManager.Singleton.DoRequest<CreatePartyResponse, CreateParty>(inDataRequest, DelegateCallback, true);

            if (result == false)
            {
                delegateCallback(new ServerRespondedToCreatePartyRequest
                    (ServerRequestErrorType.NoInternet, type, null, null));

            }
        }

        void DelegateCallback(object response)
        {
            CreatePartyResponse partyResponse = response as CreatePartyResponse;

            if (partyResponse == null)
            {
                ErrorDataPacket packet = response as ErrorDataPacket;

                if (packet == null || packet.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(new ServerRespondedToCreatePartyRequest
                   (ServerRequestErrorType.NoInternet, type, null, null));
                }
                else if (packet.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    delegateCallback(new ServerRespondedToCreatePartyRequest
                    (ServerRequestErrorType.ServerTimeOut, type, null, null));
                }
                else
                {
                    delegateCallback(new ServerRespondedToCreatePartyRequest
                   (ServerRequestErrorType.Unassigned_None, type, null, null));
                }
            }
            else
            {
                // A typed response with s false is reported as Unassigned_None with null values,
                // the same shape as an unrecognised error.
                if (partyResponse.s == true)
                {
                    delegateCallback(new ServerRespondedToCreatePartyRequest
                    (ServerRequestErrorType.NoError_EverythingIsGreat, type, partyResponse.c, partyResponse.n));


                }
                else
                {
                    delegateCallback(new ServerRespondedToCreatePartyRequest
                   (ServerRequestErrorType.Unassigned_None, type, null, null));
                }
            }
        }
    }
}
