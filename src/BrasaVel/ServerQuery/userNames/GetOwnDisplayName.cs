/*
 * Fetches the user's primary display name from the server and applies the result.
 * DoGetOwnDisplayNameRequest replaces the shared GetNameResponse with a fresh one marked as
 * waiting, then sends the query. UpdateGetOwnDisplayName is polled and returns false until that
 * flag is cleared; it then acts on the error code and returns true.
 */
using Spring.Comms;

namespace BrasaVel.ServerQuery.userNames
{
    //This gets the user's own PRIMARY display name
    static class GetOwnDisplayName
    {
        //You only ever actually request your primary name that you have set.
        static internal ServerResponseToGetOwnDisplayName GetNameResponse;

        static public void  DoGetOwnDisplayNameRequest (string pixid)
        {
            // A new object per request, so an earlier request's result cannot be read as this
            // one's.
            GetNameResponse = new ServerResponseToGetOwnDisplayName();
            GetNameResponse.IsWaitingForServer = true;
            SocialSereverQueries.GetPlayerDisplayName(pixid);
        }

        /// <summary>
        /// Returns Tue if the server responded and the behviour was completed - or error messages have been printed. False if
        /// the server has not responded yet
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        static public bool UpdateGetOwnDisplayName(UserData user)
        {
            // Requires DoGetOwnDisplayNameRequest to have run first, since only it creates
            // GetNameResponse.
            if (GetNameResponse.IsWaitingForServer)
            {
                return false;
            }
            else
            {
                if (GetNameResponse.error == Server.ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    bool isFound;
                    SocialPair scp = user.GetThisSocialPair(SocialType.SELVANEX,out isFound);

                   
                    // Success stores the retrieved name, marks it as already on the server and
                    // flags the user for saving.
                    user.socialpaircontainer.PrimaryDisplayName = GetNameResponse.DisplayNameRetrieved;
                    user.socialpaircontainer.DisplayNameHasBeenUploadedToServer = true;
                    user.ThisUserWantsToSave = true;

                    // During an account-conflict refresh, success marks the name as refreshed and
                    // ends the refresh.
                    if (AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                    {
                        AccountConflict.AccountConflictStatus.DisplayNameRefreshed = true;
                        AccountConflict.AccountConflictStatus.IsRefreshing = false;
                    }

                    return true;
                }
                else if (GetNameResponse.error == Server.ServerRequestErrorType.NoInternet || GetNameResponse.error == Server.ServerRequestErrorType.ServerTimeOut)
                {
                    if (AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                    {
                        AccountConflict.AccountConflictStatus.DisplayNameRefreshed = false;
                        AccountConflict.AccountConflictStatus.IsRefreshing = false;
                       
                    }

                    // Only the two connection failures set RetrieveNameOnStartup; other errors do
                    // not.
                    SocialManagerMain.RetrieveNameOnStartup = true;
                    return true;
                }
                else if (GetNameResponse.error == Server.ServerRequestErrorType.PixID_Ghosted)
                {
                      
                }

                    // Every other error, PixID_Ghosted included, ends any conflict refresh with
                    // DisplayNameRefreshed false and keeps the stored name unchanged.
                    if (AccountConflict.AccountConflictStatus.AccountNeedsToRefreshData)
                    {
                        AccountConflict.AccountConflictStatus.DisplayNameRefreshed = false;
                        AccountConflict.AccountConflictStatus.IsRefreshing = false;
                    }

                    return true;
            }
        }
    }
}
