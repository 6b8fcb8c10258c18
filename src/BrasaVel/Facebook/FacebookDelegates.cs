/*
 * Declares the delegate types that hand back the result of a Facebook login, a share or a data
 * look-up, and lists carry several users or requests.
 */
using System.Collections.Generic;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// The callbacks a FacebookHandler ends its requests with.
    /// </summary>
    public class FacebookDelegates
    {
        public delegate void OnLoginCompleted(bool LoggedIn);
        public delegate void OnShareComplete(bool Shared);
        /// <summary>
        /// Takes a single user, while the two callbacks below take lists.
        /// </summary>
        public delegate void OnRetrievePlayerInformationComplete(FacebookUser PlayerInformation);
        public delegate void OnRetrieveListOfUsers(List<FacebookUser> Users);
        public delegate void OnRetrieveRequestsComplete(List<FacebookRequestResponseData> Requests);
    }
}
