/*
 * Keeps one lazily created manager that holds the client's connection, session and login state and
 * turns each game call into a typed request for the request manager. A caller gets the instance
 * through Singleton and calls Initialize once to build the request and pump managers. It then
 * calls StartConnection, StartSession and a login method, and keeps calling PumpAndDump so queued
 * work and pushed messages get processed. The manager registers itself as a socket listener, so
 * its explicit callback methods set the connected, session and login flags that most request
 * methods check before sending. A second class maps generic inbox message types to three-letter
 * codes and back.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Spring.Comms.Core;
using Spring.Comms.Core.PushProcessors;
using Spring.Comms.Interface;
using Spring.Comms.Response;
using Spring.Comms.Utils;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using Spring.DataBinding.Workers;
using System.Security.Cryptography;
using Spring.Comms.Core.Region;
using Spring.Comms.Core.GameEvents;

namespace Spring.Comms
{
    //Manager Singlton
    public class SpringCommManager : SpringTCPSocketInterface
    {
        /// <summary>
        /// Backing field for Singleton; stays null until the first read of that property creates
        /// the instance.
        /// </summary>
        private static SpringCommManager mSpringCommManager = null;
        
        /// <summary>
        /// Sent as SCOMMKEY. StartSession either generates a fresh value or takes the caller's, and
        /// ReconnectSession reuses whatever is stored here.
        /// </summary>
        internal string mSessionID = null;
        /// <summary>
        /// The login methods set this right after sending, and LoginSucceded overwrites it with the
        /// server's token. Login failure, failed connection and disconnect clear it to empty, and
        /// an empty value makes the guarded request methods refuse to send.
        /// </summary>
        internal string mSelvanexAToken = null;
        /// <summary>
        /// Returned by GetUserSelvanexID and copied into the PID field of the inbox, outbox and
        /// GetPixID requests.
        /// </summary>
        internal string mSelvanexID = null;
        internal int mNumberOfRunningRequest = 0;
        internal int mPixBoxCheckTime = 2000; //milis, 2 sec
        
        /// <summary>
        /// Set only by the socket callbacks below: mConnected follows the transport,
        /// mSessionConnected the session handshake, and mLoginSucceded the login. Disconnected and
        /// FailedConnection reset all three.
        /// </summary>
        internal bool mSessionConnected = false;
        internal bool mLoginSucceded = false;
        internal bool mConnected = false;

        /// <summary>
        /// Reset to None when a login fails.
        /// </summary>
        internal SocialType mLoginType = SocialType.None;
        internal Dictionary<SocialType, string> mSocialToID = new Dictionary<SocialType, string>();
        internal Dictionary<SocialType, string> mSocialToATOKEN = new Dictionary<SocialType, string>();
        
        /// <summary>
        /// Listener registry. The constructor adds this instance so it receives its own callbacks,
        /// and AddClientSpringComTCPSocketInterface adds further listeners.
        /// </summary>
        internal TCPSocketInterfaceManager TCPSocketInterManager = null;
        internal PushProcessorManager PushProcessManager = null;
        /// <summary>
        /// PumpMgr and CRM stay null until Initialize. Methods that test both return early before
        /// then, but StartSession and ReconnectSession use CRM without any check, so Initialize
        /// must run before them.
        /// </summary>
        internal RequestPumpManager PumpMgr = null;
        internal RequestManager CRM = null;

        //NEW ENCRYPTION SYSTEM - DO NOT CHANGE
        internal volatile string GeneralUserHashKey = "HASH_KEY_PLACEHOLDER";
        internal volatile string GeneralCommunicationKey = "COMMUNICATION_KEY_PLACEHOLDER";
        /// <summary>
        /// Built in the constructor by StringCipher.GetRijndaelManaged from GeneralUserHashKey,
        /// which also fills GeneralRijinHashKey through its ref argument.
        /// </summary>
        internal RijndaelManaged GeneralRijin;
        internal byte[] GeneralRijinHashKey;
        internal volatile string UserCommunicationHashKey = "HASH_KEY_PLACEHOLDER";
        internal volatile string UserCommunicationKey = "COMMUNICATION_KEY_PLACEHOLDER";
        internal volatile string CommunicationHashKey = "";
        internal RijndaelManaged UserRijin;
        internal byte[] UserRijinHashKey;
        internal volatile string USessMod = "";
        internal volatile string USessPubKey = "";
        //NEW ENCRYPTION SYSTEM - DO NOT CHANGE

        private SpringCommManager()
        {
            // The interface manager must exist before this instance registers on it. Field
            // initialisers have already run at this point, so GeneralUserHashKey holds its value
            // when the cipher is built below.
            TCPSocketInterManager = new TCPSocketInterfaceManager();
            PushProcessManager = new PushProcessorManager();
            TCPSocketInterManager.AddInterface(this);

            //Setup encrypted/decrypt tools
            GeneralRijin = StringCipher.GetRijndaelManaged(GeneralUserHashKey, ref GeneralRijinHashKey);
        }
        
        
        public static string MSGIDEVENTSTART = "!";

        public static SpringCommManager Singleton
        {
            get
            {
                // Created on the first access; every later read returns the same instance.
                if (mSpringCommManager == null)
                {
                    mSpringCommManager = new SpringCommManager();
                }
                return mSpringCommManager;
            }
        }

        internal RequestPumpManager PumpMGR()
        {
            return PumpMgr;
        }

        public string GetUserSelvanexID()
        {
            return mSelvanexID;
        }
        
        public bool IsSessionConnected
        {
            get { return mSessionConnected; }
        }

        public bool ConnectedToServer
        {
            // True only when a token is held, login succeeded and the session is up. The guarded
            // request methods test the same three flags, and mConnected plays no part here.
            get { 
                return (   
                    mSelvanexAToken != "" && 
                    mLoginSucceded == true &&
                    mSessionConnected == true
                ); 
            }
        }

        public void Initialize()
        {
            // Builds the managers only while both are still null, so a repeated call does nothing
            // and the serializers are initialised only once.
            if (CRM == null && PumpMgr == null)
            {
                CRM = new RequestManager(this);
                PumpMgr = new RequestPumpManager();
                InternalSpringDataSerializer.InitializeManagers();
                SpringDataSerializer.Initialize();
            }
        }

        public void PumpAndDump()
        {
            // Does nothing before Initialize. Afterwards it runs the request pump first and the
            // push processor pump second, both within this call.
            if (CRM == null || PumpMgr == null) {
                return;
            }
  
            PumpMgr.ProcessPump();
            PushProcessManager.ProcessPump();
        }

        public bool StartConnection(string inIP, int inPort)
        {
            if (CRM == null || PumpMgr == null) { return false; }

            // Returns false without connecting if Initialize has not run; otherwise passes on the
            // request manager's result.
            return CRM.StartConnection(inIP, inPort);
        }

        public bool ForceDisconnect()
        {
            if (CRM == null || PumpMgr == null) { return false; }
            
            // Returns true whenever the managers exist, whatever the disconnect itself does.
            CRM.ForceDisconnect();
            return true;
        }

        public void AddClientSpringComTCPSocketInterface(SpringTCPSocketInterface inInterface)
        {
            TCPSocketInterManager.AddInterface(inInterface);
        }

        /// <summary>
        /// With the default empty argument a new ID is generated by the session object; a non-empty
        /// argument is used as given.
        /// </summary>
        public void StartSession(string inSessionID="")
        {
            SessionResponseHandler hr = new SessionResponseHandler(this);
            // The message starts with the old ID and then receives the new one along with the
            // handler below, so the request and its handler carry the same ID.
            Session msession = new Session() { SCOMMKEY = mSessionID };
            
            if (inSessionID == "")
            {
                mSessionID = msession.GenerateSessionUID();
            }
            else
            {
                mSessionID = inSessionID;
            }
            
            hr.SCOMMKEY = mSessionID;
            msession.SCOMMKEY = mSessionID;

            CRM.SendRequest<SessionResponse, Session>(msession, hr, true);
        }

        public void ReconnectSession()
        {
            // Reuses the stored session ID without generating a new one; if no session was ever
            // started, that ID is still null.
            SessionResponseHandler hr = new SessionResponseHandler(this);
            hr.SCOMMKEY = mSessionID;

            CRM.SendRequest<SessionResponse, Session>(new Session() { SCOMMKEY = mSessionID }, hr, true);
        }

        public void Login()
        {
            // Needs a completed session handshake; otherwise it returns without sending anything.
            if (mSessionConnected == false) {
                return;
            }

            string region = RegionHelper.GetRegionString();

            LoginResponseHandler hr = new LoginResponseHandler(this);

            // Sends an empty token and empty IDs with SubAcc true and no SType. Unlike the other
            // login methods, it leaves the stored token as it is.
            Login msg = new Login();
            msg.PIXID = "";
            msg.ATokenID = "";
            msg.SubAcc = true;
            msg.SubAccID = "";
            msg.REG = region;

            CRM.SendRequest<LoginResponse, Login>(msg, hr, true);
        }

    

        /// <summary>
        /// Sends the game account token and sub-account ID, with the social type as its integer
        /// value; returns without sending if no session is up.
        /// </summary>
        public void LoginWithGameAccount(string inGAToken, string inGameAccID, SocialType inType)
        {
            if (mSessionConnected == false) {
                return;
            }

            string region = RegionHelper.GetRegionString();

            LoginResponseHandler hr = new LoginResponseHandler(this);

            Login msg = new Login();
            msg.ATokenID = inGAToken;
            msg.SubAcc = true;
            msg.SubAccID = inGameAccID;
            msg.REG = region;
            msg.PIXID = "";
            msg.SType = (int)inType;                  

            CRM.SendRequest<LoginResponse, Login>(msg, hr, true);

            // The token is stored as soon as the request is sent, before any reply. LoginSucceded
            // later replaces it with the server's token and LoginFailed clears it.
            mSelvanexAToken = inGAToken;
        }
        
        /// <summary>
        /// Returns false only when no session is up; true means the request was handed on, not that
        /// login worked. The reply goes to the caller's callback rather than to
        /// LoginResponseHandler.
        /// </summary>
        public bool LoginWithSubAccount(string inAToken, SocialType inType,
            RequestProcessed inRequestProcessed, string inSelvanexID = "", string inSubAccID = "")
        {
            if (mSessionConnected == false) {
                return false;
            }

            string region = RegionHelper.GetRegionString();
            
            Sub_Login msg = new Sub_Login();
            msg.PIXID = inSelvanexID;
            msg.ATokenID = inAToken;
            msg.SubAcc = true;
            msg.SubAccID = inSubAccID;
            msg.REG = region;
            msg.SType = (int)inType;

            CRM.SendRequest<Sub_LoginResponse, Sub_Login>(msg, inRequestProcessed, true);
            
            mSelvanexAToken = inAToken;
            
            return true;
        }

        public bool SendHeartbeat()
        {
            // Needs only Initialize to have run, not a session or login, unlike the guarded
            // requests below.
            if (CRM == null || PumpMgr == null) 
            { 
                return false; 
            }

            HeartbeatResponseHandler hr = new HeartbeatResponseHandler(this);

            HeartbeatRequest msg = new HeartbeatRequest();

            CRM.SendRequest<HeartbeatResponse, HeartbeatRequest>(msg, hr, true);

            return true;
        }

        /// <summary>
        /// Generic send for any request and response pair; it sends nothing and returns false
        /// unless a token is held, login succeeded and the session is up. RETURN names the expected
        /// response type and REQ the request type, and both are passed straight to the request
        /// manager.
        /// </summary>
        public bool DoRequest<RETURN, REQ>(BaseSerializableData inReq, RequestProcessed inRequestProcessed, bool inPump = true)
            where RETURN : BaseSerializableData
            where REQ : BaseSerializableData
        {
            if (mSelvanexAToken == "" ||
               mLoginSucceded == false ||
               mSessionConnected == false)
            {
                return false; 
            }

            CRM.SendRequest<RETURN, REQ>(inReq, inRequestProcessed, inPump);
                        
            return true;
        }

        public bool DoGoogleIAPValidation(Spring.DataBinding.Data.IAP_GoogleCheck inGCheck,
            RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
               mLoginSucceded == false ||
               mSessionConnected == false)
            {
                return false;
            }

            // The store validation methods use the same guard and differ only in their request and
            // response types.
            CRM.SendRequest<IAP_GoogleCheckResponse, IAP_GoogleCheck>(inGCheck, inRequestProcessed, true);

            return true;
        }

        public bool DoGoogleIAPValidationV2(Spring.DataBinding.Data.IAP_GoogleCheckV2 inGCheck,
            RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
               mLoginSucceded == false ||
               mSessionConnected == false)
            {
                return false;
            }

            CRM.SendRequest<IAP_GoogleCheckResponseV2, IAP_GoogleCheckV2>(inGCheck, inRequestProcessed, true);

            return true;
        }

        public bool DoAmazonIAPValidation(Spring.DataBinding.Data.IAP_AmazonCheck inACheck,
            RequestProcessed inRequestProcessed)
        {
            // Always throws, so this method never returns a value and must not be called on this
            // build.
            throw new Exception("symbols were placed wrongly, dana shifted them into the function so the function still exists and it builds for everyone on other platforms, but it should not call this on other platforms, morgan check this if you see this");
        }
        
        public bool DoIOSIAPValidation(Spring.DataBinding.Data.IAP_IOSCheck inIOSCheck,
            RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
               mLoginSucceded == false ||
               mSessionConnected == false)
            {
                return false;
            }

            CRM.SendRequest<IAP_IOSCheckResponse, IAP_IOSCheck>(inIOSCheck, inRequestProcessed, true);

            return true;
        }
        
        public bool GetGameRegionVersion(string inGameCode, string inRegionVersion,
            RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
               mLoginSucceded == false ||
               mSessionConnected == false)
            {
                return false;
            }
            
            // GC carries the caller's game code and RC the region version string.
            Get_GameRegionVersion greg = new Get_GameRegionVersion();
            greg.GC = inGameCode;
            greg.RC = inRegionVersion;

            CRM.SendRequest<Get_GameRegionVersionResponse, Get_GameRegionVersion>(greg, inRequestProcessed, true);

            return true;
        }

        public bool GetPixID(string inToken, RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) 
            {
                return false;
            }
            
            GetPixID msg = new GetPixID();
            // PID comes from the stored user ID, while the token is the caller's argument, which
            // can differ from the stored access token.
            msg.PID = mSelvanexID;
            msg.ATokenID = inToken;
            
            CRM.SendRequest<GetPixIDResponse, GetPixID>(msg, inRequestProcessed, true);

            return true;
        }
        

        public bool GetTimeFromServer(RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false)
            {
                return false;
            }
            
            GetDateFromServer gd = new GetDateFromServer();
            // No fields are set on the request; only the reply carries data.
            CRM.SendRequest<GetDateFromServer_Response, GetDateFromServer>(gd, inRequestProcessed, true);

            return true;
        }
        
        [Obsolete("Method from old version of Spring.Comms, added for ZALROREN")]
        public bool ConfirmPackage(System.Collections.Generic.List<Spring.DataBinding.Data.PixPackage> inPMsg)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false)
            {
                return false; 
            }

            // Inbox and outbox calls use their own response handlers instead of a caller callback,
            // so their results are dealt with inside those handlers.
            ConfirmPixBoxInboxResponseHandler ch = new ConfirmPixBoxInboxResponseHandler();

            ConfirmPixBoxInbox msg = new ConfirmPixBoxInbox();
            msg.PID = mSelvanexID;
            // The caller's list is attached directly as the received-message list.
            msg.MSGRec = inPMsg;

            CRM.SendRequest<ConfirmPixBoxInboxResponse, ConfirmPixBoxInbox>(msg, ch, true);

            return true;
        }
        
        [Obsolete("Method from old version of Spring.Comms, added for ZALROREN")]
        public void CheckInbox()
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return; }

            CheckPixBoxInboxResponseHandler hr = new CheckPixBoxInboxResponseHandler();

            GetPixBoxInbox msg = new GetPixBoxInbox();
            msg.PID = mSelvanexID;

            CRM.SendRequest<GetPixBoxInboxResponse, GetPixBoxInbox>(msg, hr, true);
        }
        
        [Obsolete("Method from old version of Spring.Comms, added for ZALROREN")]
        public bool SendServerProcessedPackage(List<string> inRecipients, Spring.DataBinding.Data.PixPackage inMSG,
                                                               RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return false; }

            PixPackage pMsgPP = new PixPackage();//need a generic message object
            SendPixBoxPackage sMSGP = new SendPixBoxPackage();
            // The package and recipient list go into the request as given.
            sMSGP.PPCKG = inMSG;
            sMSGP.RECID = inRecipients;

            CRM.SendRequest<SendPixBoxPackageResponse, SendPixBoxPackage>(sMSGP, inRequestProcessed, true);

            return true;
        }

        [Obsolete("Method from old version of Spring.Comms, added for ZALROREN")]
        internal void ConfirmOutbox(System.Collections.Generic.List<Spring.DataBinding.Data.PixPackage> inPMsg)
        {

            // Unlike CheckOutbox, this method runs no token, login or session check and sends
            // whenever it is called.
            ConfirmPixBoxOutboxResponseHandler ch = new ConfirmPixBoxOutboxResponseHandler();

            ConfirmPixBoxOutbox msg = new ConfirmPixBoxOutbox();
            msg.PID = mSelvanexID;
            msg.MSGRec = inPMsg;

            CRM.SendRequest<ConfirmPixBoxOutboxResponse, ConfirmPixBoxOutbox>(msg, ch, true);
        }

        [Obsolete("Method from old version of Spring.Comms, added for ZALROREN")]
        internal void CheckOutbox()
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return; }

            CheckPixBoxOutboxResponseHandler hr = new CheckPixBoxOutboxResponseHandler();

            CheckPixBoxOutbox msg = new CheckPixBoxOutbox();
            msg.PID = mSelvanexID;

            CRM.SendRequest<CheckPixBoxOutboxResponse, CheckPixBoxOutbox>(msg, hr, true);
        }

        //Events related methods
        public bool GetEventsLeaderboard(EVENTLEADERBOARDTYPE leaderboardType, string userId, int numberOfEntries, int start, List<string> idsToGet, RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return false; }



            return true;
        }

        public bool GetEventsMetadata(string eventId, RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return false; }

            Get_GameEventGetEventMetaFromEventID getEventMetaMsg = new Get_GameEventGetEventMetaFromEventID();
            getEventMetaMsg.ID = eventId;

            CRM.SendRequest<Get_GameEventGetEventMetaFromEventID_Response, Get_GameEventGetEventMetaFromEventID>(getEventMetaMsg, inRequestProcessed, true);

            return true;
        }

        public bool SubmitGameEventRequest(string eventId, int score, string userId, RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return false; }

            // Event ID, score and user ID are copied straight from the arguments into the request.
            Set_GameEventSubmitEventRequest submitMsg = new Set_GameEventSubmitEventRequest();
            submitMsg.EID = eventId;
            submitMsg.SCORE = score;
            submitMsg.ID = userId;

            CRM.SendRequest<Set_GameEventSubmitEventRequest_Response, Set_GameEventSubmitEventRequest>(submitMsg, inRequestProcessed, true);

            return true;
        }

        public bool CollectReward(string eventId, string userId, RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return false; }

            Set_GameEventCollectReward colMsg = new Set_GameEventCollectReward();
            colMsg.EID = eventId;
            colMsg.ID = userId;
            
            
            CRM.SendRequest<Set_GameEventCollectReward_Return, Set_GameEventCollectReward>(colMsg, inRequestProcessed, true);

            return true;
        }

        public bool ParticipateEventRequest(string eventId, string userId, RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return false; }

            Set_GameEventParticipationRequest partMsg = new Set_GameEventParticipationRequest();
            partMsg.EID = eventId;
            partMsg.ID = userId;

            CRM.SendRequest<Set_GameEventParticipationRequest_Return, Set_GameEventParticipationRequest>(partMsg, inRequestProcessed, true);

            return true;
        }

        public bool GetEventsIDFromVersion(EventPlatforms platform, int currentVersion, RequestProcessed inRequestProcessed)
        {
            if (mSelvanexAToken == "" ||
                mLoginSucceded == false ||
                mSessionConnected == false) { return false; }
            
            Get_GameEventGetAllEventsIDsFromVersion getVersionMsg = new Get_GameEventGetAllEventsIDsFromVersion();
            // The platform enum is sent as its integer value, together with the caller's current
            // version number.
            getVersionMsg.P = (int)platform;
            getVersionMsg.PVER = currentVersion;

            CRM.SendRequest<GameEvents_GetGameEventIDsFromCurrentVersion_Response, Get_GameEventGetAllEventsIDsFromVersion>(getVersionMsg, inRequestProcessed, true);

            return true;
        }
        //Events related methods
        
        #region 'Callback' Methods

        // RESPONSE HANDLER ONLY REQUEST PROCESSED FOR SPRING.COMMS INTERNAL USE ONLY
        void SpringTCPSocketInterface.SessionConnected()
        {
            // These callbacks are implemented explicitly, so they can be reached only through the
            // interface, not as public members of the manager.
            mSessionConnected = true;
        }

        void SpringTCPSocketInterface.SessionDisconnected()
        {
            //try reconnecting first...
            System.Threading.Thread.Sleep(1000);
            // Blocks the calling thread for one second, then starts a session with a freshly
            // generated ID through the default argument. Only after that does it clear the session
            // flag, so login and guarded requests are refused until SessionConnected sets it
            // again.
            StartSession();
            mSessionConnected = false;
        }

        void SpringTCPSocketInterface.LoginSucceded(LoginResponse inResponse)
        {
            mLoginSucceded = true;
            // The server's token replaces the one stored when the login request was sent.
            mSelvanexAToken = inResponse.ATOK;
        }

        void SpringTCPSocketInterface.LoginFailed(ErrorDataPacket inEDP)
        {
            // Clearing the token and login flag makes ConnectedToServer and every request guard
            // report not connected.
            mLoginType = SocialType.None;
            mSelvanexAToken = "";
            mLoginSucceded = false;
        }

        void SpringTCPSocketInterface.Connected()
        {
            mConnected = true;
        }

        void SpringTCPSocketInterface.FailedConnection()
        {
            // A failed connection resets every state flag and the token, so the session and login
            // steps must run again before guarded requests can be sent.
            mConnected = false;
            mSessionConnected = false;
            mLoginSucceded = false;
            mSelvanexAToken = "";
        }

        void SpringTCPSocketInterface.Disconnected()
        {
            // Same reset as FailedConnection.
            mConnected = false;
            mSessionConnected = false;
            mLoginSucceded = false;
            mSelvanexAToken = "";
        }

        #endregion

        #region Loggers
        public List<string> GetLogs(bool clearlogs)
        {
            // Forwards the clearlogs argument unchanged to the shared logger and returns its list.
            return CommsLogger.Instance.GetLogs(clearlogs);
        }

        public bool HasLogs()
        {
            return CommsLogger.Instance.HasLogs();
        }
        #endregion
        
    }

    /// <summary>
    /// Two-way mapping between generic inbox message types and three-letter codes.
    /// </summary>
    public class MessageTypeStrings
    {
        /// <summary>
        /// Null until SetUpStrings first runs; indexed by the enum's integer value.
        /// </summary>
        public static string[] headingstrings = null;
        public static void SetUpStrings()
        {
            if (headingstrings == null)
            {
                // Twelve slots, one for each mapped type, so those twelve enum values must cast to
                // indexes 0 through 11, as the index notes in the reverse lookup show.
                headingstrings = new string[12];
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserSentFriendnRequest] = "Afr";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserConfirmedFriendnRequest] = "Acf";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserDeletedFriendFromFriendsList] = "Adf";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserChangedDisplayName] = "Acn";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserWantsToJoinLocalUsersClan] = "Wjc";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserApprovedYouToJoinClan] = "Ajc";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserRejectedYouToJoinClan] = "Rcr";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserKickedThisUserFromClan] = "Ukc";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserRoleChangedInClan] = "Urc";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserSentClanInvite] = "Usc";
                headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserChangedClanName] = "Ucn";
                headingstrings[(int)GenericPixBoxBaseMessageType.GiftPack_GameSpecific] = "Gpk";
            }
        }
        public static string GetGenericPixBoxBaseMessageTypeToString(GenericPixBoxBaseMessageType messagetype)
        {
            SetUpStrings();
            // Checks only the upper bound; any value of 12 or more returns NOTPARSED.
            if ((int)messagetype < headingstrings.Length)
            {
                return headingstrings[(int)messagetype];
            }
            // ERROR CASE
            return "NOTPARSED";
        }

        public static GenericPixBoxBaseMessageType GetStringToGenericPixBoxBaseMessageType(string TextInHeader)
        {
            SetUpStrings();
            // The comparisons run in an order that differs from the enum values, but since every
            // code is distinct the order does not change the result. For example, "Gpk" matches
            // slot 11 and returns GiftPack_GameSpecific.
            if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserSentFriendnRequest])//0
            {
                return GenericPixBoxBaseMessageType.RemoteUserSentFriendnRequest;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserConfirmedFriendnRequest])//1
            {
                return GenericPixBoxBaseMessageType.RemoteUserConfirmedFriendnRequest;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserDeletedFriendFromFriendsList])//2
            {
                return GenericPixBoxBaseMessageType.RemoteUserDeletedFriendFromFriendsList;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserChangedDisplayName])//3
            {
                return GenericPixBoxBaseMessageType.RemoteUserChangedDisplayName;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.GiftPack_GameSpecific])//11
            {
                return GenericPixBoxBaseMessageType.GiftPack_GameSpecific;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserRoleChangedInClan])//8
            {
                return GenericPixBoxBaseMessageType.RemoteUserRoleChangedInClan;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserKickedThisUserFromClan])//7
            {
                return GenericPixBoxBaseMessageType.RemoteUserKickedThisUserFromClan;
            }
             else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserWantsToJoinLocalUsersClan])//4
            {
                return GenericPixBoxBaseMessageType.RemoteUserWantsToJoinLocalUsersClan;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserSentClanInvite])//9
            {
                return GenericPixBoxBaseMessageType.RemoteUserSentClanInvite;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserChangedClanName])//10
            {
                return GenericPixBoxBaseMessageType.RemoteUserChangedClanName;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserApprovedYouToJoinClan])//5
            {
                return GenericPixBoxBaseMessageType.RemoteUserApprovedYouToJoinClan;
            }
            else if (TextInHeader == headingstrings[(int)GenericPixBoxBaseMessageType.RemoteUserRejectedYouToJoinClan])//6
            {
                return GenericPixBoxBaseMessageType.RemoteUserRejectedYouToJoinClan;
            }
            // Any text matching none of the twelve codes, including null, ends up here.
            return GenericPixBoxBaseMessageType.NotGenericMessage;
        }
    }
          
}
