using System;
using System.Linq;
using BrasaVel.Server;
using Spring.Comms;
using Spring.DataBinding.Data;
using BrasaVel.AccountConflict;

namespace BrasaVel.ServerQuery
{
    internal class GetOwnFriendCodeManager
    {
        /// <summary>
        /// Both fields are static, so concurrent requests from different instances overwrite each
        /// other's result.
        /// </summary>
        static ServerRequestResponse response;
        static bool IsWaiting;
        public void GetOwnFriendCode(UserData UserToGetCodeFor, bool forConflictRefresh = false)//so can be a Get_Progress Friend code OR a REGISTER friend code call - called from SocialManagerServer AddUserData call - could go from there
        {
            bool containsAlready = false;
            UserToGetCodeFor.GetThisSocialPair(SocialType.SELVANEX_NUMERIC_CODE, out containsAlready);
            // A second code is only allowed during an account-conflict refresh.
            if (containsAlready && forConflictRefresh == false)
            {
                throw new Exception("YOU ALREADY HAVE A FRIEND CODE - ARE YOU SURE YOU WANT TO GET ANOTHER ONE?");
            }

            bool isContainsPixidFB = false;
            SocialPair pixIDFB = UserToGetCodeFor.GetThisSocialPair(SocialType.SELVANEX, out isContainsPixidFB);
            // Without a SELVANEX pair there is no server id, so no request is made and IsWaiting
            // is left as it was.
            if (isContainsPixidFB == false)
            {
                return; // no id - so we cant tie it to our server - so we need to skip this
            }
            IsWaiting = true;
            Spring.DataBinding.Data.GetOwnFriendCode newRequest = new Spring.DataBinding.Data.GetOwnFriendCode();
            // The request sends the UID with the SELVANEX prefix added.
            newRequest.i = SocialTypes.PrependReturn(SocialType.SELVANEX, pixIDFB.UID);

            DoGetOwnFriendCodeRequest getcode = new DoGetOwnFriendCodeRequest(ServerResponseToGetFriendCode, newRequest);
        }

        void ServerResponseToGetFriendCode(ServerRequestResponse resp)
        {
            response = resp;
            IsWaiting = false;
        }

        /// <summary>
        /// This returns true once a response has been handled. It must not run before
        /// GetOwnFriendCode has started a request, because response would still be null.
        /// </summary>
        public bool UpdateGetOwnFriendCodeManager(UserData user)
        {
            if (IsWaiting == false)
            {
                if (response.error == ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    if(string.IsNullOrEmpty(response.friendCode))
                    {
                        throw new Exception("Friend code received is null fuck");
                    }

                    bool containsAlready = false;
                    SocialPair socialpair = user.GetThisSocialPair(SocialType.SELVANEX_NUMERIC_CODE, out containsAlready);
                    if (containsAlready)
                    {
                        // Saving is flagged only when the code actually changed or was added.
                        if (socialpair.UID != response.friendCode)
                        {
                            socialpair.UID = response.friendCode;
                            user.ThisUserWantsToSave = true;
                        }
                    }
                    else
                    {
                        user.ThisUserWantsToSave = true;
                        user.AddSocialType(SocialType.SELVANEX_NUMERIC_CODE, "",response.friendCode, "");
                    }
                    // if the account conflict is currently refreshing - we need to set this here
                    if (AccountConflictStatus.AccountNeedsToRefreshData)
                    {
                        AccountConflictStatus.FriendCodeRefreshed = true;
                        AccountConflictStatus.IsRefreshing = false;
                    }
                }
                else
                {
                    System.Console.WriteLine("ServerResponseToGetFriendCode:: Failed to get friend code");
                    // if the account conflict is currently refreshing - we need to set this here
                    if (AccountConflictStatus.AccountNeedsToRefreshData)
                    {
                        AccountConflictStatus.FriendCodeRefreshed = false;
                        AccountConflictStatus.IsRefreshing = false;
                    }
                }

                return true;
            }
            else
                return false;
        }
    }
}
