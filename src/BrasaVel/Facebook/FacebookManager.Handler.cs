/*
 * Forwards Facebook actions through a process-wide FacebookManager to a FacebookHandler supplied
 * at runtime. Initialise must come first; until it has run with a non-null handler, every
 * forwarding method does nothing and HasOpenSession returns false. Results reach callers only
 * through the callbacks the handler chooses to invoke. The manager itself holds just the player's
 * FacebookUser record, a session flag and a timeout value.
 */
using System;
using System.Collections.Generic;
using BrasaVel;

using BrasaVel.Friends;

using BrasaVel.Server;
using BrasaVel.User;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// Message is overridden to fixed text, so every instance reads the same.
    /// </summary>
    public class FacebookManagerException : Exception
    {
        public override string Message
        {
            get
            {
                return "Facebook Manager not initialised properly!";
            }
        }
    }

    public partial class FacebookManager
    {
        /// <summary>
        /// Initialise stores the handler on this shared instance, so the forwarding methods find it
        /// only when called through mInstance.
        /// </summary>
        public static FacebookManager mInstance = new FacebookManager();

        private bool initialised = false;
        public bool fbSessionActive = false;
        public int getPlayerInfoTimeoutInMilliseconds = 6000; // retrieving facebook playerinfo shouldn't take this long.

        /// <summary>
        /// Needs both the flag and a non-null handler, so Initialise(null) still leaves every call
        /// a no-op.
        /// </summary>
        public bool IsInitialized { get { return initialised && handler != null; } }

        public void Initialise(FacebookHandler _handler)
        {
            mInstance.handler = _handler;
            initialised = true;
        }

        private FacebookUser PlayerFBData;
        public FacebookUser PlayerUserData
        {
            get
            {
                return PlayerFBData;
            }

            set
            {
                PlayerFBData = value;
            }
        }

        private FacebookHandler handler;

        public void Login(FacebookDelegates.OnLoginCompleted onLoginCallback)
        {
            // When not initialised, the callback is never invoked, so any wait on it does not end
            // here.
            if (IsInitialized)
                handler.Login(onLoginCallback);
        }

        public void Logout()
        {
            if (IsInitialized)
                handler.Logout();
        }

        public void TryRestoreActiveSession()
        {
            if (IsInitialized)
                handler.TryOpenActiveSession();
        }

        public void PostToWall(FacebookPostData postData, FacebookDelegates.OnShareComplete onShareComplete)
        {
            if (IsInitialized)
                handler.PostMessageOnWall(postData, onShareComplete);
        }
        

        /// <summary>
        /// Answers false when not initialised instead of asking the handler, so callers cannot tell
        /// "no session" from "no handler".
        /// </summary>
        public bool HasOpenSession()
        {
            if (IsInitialized)
                return handler.HasOpenSession();
            return false;
        }

        public void GetPlayerInformationAsync(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback)
        {
            if (IsInitialized)
                handler.RetrievePlayerInformationAsync(onRetrievePlayerInfoCallback);
        }

        public void OpenFriendPicker(bool allowMultiSelect, HashSet<string> friendsIDMask, FacebookDelegates.OnRetrieveListOfUsers onRetrieveFriendPickerSelectionCallback)
        {
            if (IsInitialized)
                handler.OpenFriendPicker(allowMultiSelect, friendsIDMask, onRetrieveFriendPickerSelectionCallback);
        }

        /// <summary>
        ///This method will open a FB Request using the inputted data
        /// </summary>
        /// <param name="requestData">The message, recipient and extra data of the request</param>
        /// <param name="onSendRequestCallback">Called when the request has been sent</param>
        public void SendRequest(FacebookRequestData requestData, FacebookDelegates.OnShareComplete onSendRequestCallback)
        {
            if (IsInitialized)
                handler.SendRequest(requestData, onSendRequestCallback);
        }

        public void GetAllPendingRequests(FacebookDelegates.OnRetrieveRequestsComplete onGetPendingRequestsCallback)
        {
            if(IsInitialized)
                handler.RetrieveAllPendingRequests(onGetPendingRequestsCallback);
        }

        /// <summary>
        /// This will delete the user requestids from the server that has been submitted too
        /// </summary>
        /// <param name="requestID">The request ID comes through the intent/innerdata of the launcher Activity</param>
        public void DeleteRequest(string requestID)
        {
            // Passes a null callback, so the caller gets no signal when the deletion finishes or
            // fails.
            if(IsInitialized)
                handler.DeleteFBRequest(requestID, null);
        }

    }

}
