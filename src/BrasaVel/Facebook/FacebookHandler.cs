using GooglePlayServices;
using System.Collections.Generic;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// Facebook handler base interface.
    /// </summary>
    public abstract class FacebookHandler
    {   /// <summary>
        /// Login as the specified onLoginCompleteCallback.
        /// </summary>
        /// <param name="onLoginCompleteCallback">On login complete callback.</param>
        public virtual void Login(FacebookDelegates.OnLoginCompleted onLoginCompleteCallback)
        {
        }
        /// <summary>
        /// Tries the open active session.
        /// </summary>
        public virtual void TryOpenActiveSession()
        {
        }
        /// <summary>
        /// Logout this instance.
        /// </summary>
        public virtual void Logout()
        {
        }
        /// <summary>
        /// Determines whether this instance has open session.
        /// </summary>
        /// <returns><c>true</c> if this instance has open session; otherwise, <c>false</c>.</returns>
        public virtual bool HasOpenSession()
        {
            // The base handler reports no session, so callers must treat false as "not logged in"
            // and also as "no platform handler".
            return false;
        }
        /// <summary>
        /// Gets the cached access token.
        /// </summary>
        /// <returns>The cached access token.</returns>
        public virtual string GetCachedAccessToken()
        {
            // Null rather than empty means no token is cached; callers should test for null before
            // using it.
            return null;
        }
        /// <summary>
        /// Posts the post to wall.
        /// </summary>
        /// <param name="postData">Post data.</param>
        /// <param name="onRequestCompleteCallback">On share complete callback.</param>
        public virtual void PostMessageOnWall(FacebookPostData postData, FacebookDelegates.OnShareComplete onRequestCompleteCallback)
        {
        }
        /// <summary>
        /// Retrieves the user data.
        /// </summary>
        /// <param name="onRetrievePlayerInfoCallback">On retrieve user info callback.</param>
        public virtual void RetrievePlayerInformationAsync(FacebookDelegates.OnRetrievePlayerInformationComplete onRetrievePlayerInfoCallback)
        {
        }
        /// <summary>
        /// Opens a dialog where the user can select friends whom the app uses.
        /// Optionally, it is possible to use friendsIDMask to filter users.
        /// </summary>
        /// <param name="allowMultiSelect">True to allow selecting many friends.</param>
        /// <param name="friendsIDMask">Only users whose IDs are contained in friendsIDMask are allowed for selection.</param>
        /// <param name="onFriendPickerSelectionCompleteCallback">The callback that is called after the picker closes.</param>
        public virtual void OpenFriendPicker(bool allowMultiSelect, HashSet<string> friendsIDMask,FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteCallback)
        {
        }

        /// <summary>
        /// Same picker with the callback first and optional arguments; a null mask places no filter
        /// on selection.
        /// </summary>
        public virtual void OpenFriendPicker(FacebookDelegates.OnRetrieveListOfUsers onFriendPickerSelectionCompleteCallback, bool _allowMultiSelect = true, HashSet<string> friendsIDMask = null)
        {
        }

        /// <summary>
        /// A request to one recipient sets _id on the request data; for several recipients _id must
        /// stay null.
        /// </summary>
        public virtual void SendRequest(FacebookRequestData requestData, FacebookDelegates.OnShareComplete onRequestCompleteCallback)
        {
        }
        /// <summary>
        /// Retrive all open requests and ALSO DELETE all requests from server
        /// </summary>
        public virtual void RetrieveAllPendingRequests(FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback)
        {
        }

        /// <summary>
        /// Handles one request ID, such as one that arrives at app launch, and reports the result
        /// through the same callback type as the pending-requests retrieval.
        /// </summary>
        public virtual void HandleIncomingFBRequest(string _requestID, FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback)
        {
        }

        /// <summary>
        /// Batch form of HandleIncomingFBRequest for several request IDs at once.
        /// </summary>
        public virtual void HandleMultipleIncomingFBRequests(List<string> _requestIDs, FacebookDelegates.OnRetrieveRequestsComplete onRetrieveRequestsCallback)
        {
        } 
        /// <summary>
        /// Deletes matching open request from server if the request is for current app
        /// onRetrievePendingRequestsCallback is currently not in use and should be null
        /// </summary>
        /// <param name="_requestID">Request ID.</param>
        /// <param name="onRetrievePendingRequestsCallback">NOT IN USE</param>
        public virtual void DeleteFBRequest(string _requestID, FacebookDelegates.OnRetrieveRequestsComplete onRetrievePendingRequestsCallback)
        {
        }
   
    }
}
