namespace BrasaVel.AccountConflict
{
    /// <summary>
    /// A sub-account the server already holds under another pix id than this player's: the player
    /// takes that account over. The local pix id is switched to the server's, then the account's
    /// display name, friend code and (in games with a friends list) friends list are fetched again,
    /// one at a time, while saving stays blocked. Each fetch reports back through the *Refreshed
    /// flags and IsRefreshing; one that failed is asked again.
    /// </summary>
    public static class AccountConflictStatus
    {
        public static bool AccountNeedsToRefreshData = false;
        public static bool IsRefreshing = false;
        public static bool DisplayNameRefreshed = false;
        public static bool FriendCodeRefreshed = false;
        public static bool FriendListRefreshed = false;

        /// <summary>
        /// Counts the times a failed ghost request was followed by another look-up of the account.
        /// </summary>
        public static int GhostRetryCounter = 0;

        static string LocalPixUID;
        static string ServerPixUID;

        public static void SetAccountConflict(string _LocalPixUID, string _ServerPixUID, string OverWriter)
        {
            LocalPixUID = _LocalPixUID;
            ServerPixUID = _ServerPixUID;
            System.Console.WriteLine("Account conflict: " + _LocalPixUID + " becomes " + _ServerPixUID + " " + OverWriter);

            SocialManagerMain.BlockSaveGameDuringAccountConflict = true;
            DisplayNameRefreshed = false;
            FriendCodeRefreshed = false;
            FriendListRefreshed = !SocialManagerMain.HasFriendsList;
            IsRefreshing = false;
            AccountNeedsToRefreshData = true;
        }

        /// <summary>
        /// Called while AccountNeedsToRefreshData is set and no server request is running; starts
        /// the next fetch, or ends the conflict once all are in.
        /// </summary>
        public static void RefreshData(UserData User)
        {
            if (IsRefreshing)
            {
                return;
            }

            if (LocalPixUID != null)
            {
                User.PixIDWasChanged(LocalPixUID, ServerPixUID);
                LocalPixUID = null;
            }

            if (!DisplayNameRefreshed)
            {
                IsRefreshing = true;
                User.GetMyDisplayNameFromServer();
            }
            else if (!FriendCodeRefreshed)
            {
                IsRefreshing = true;
                User.GetOwnFriendCode(true);
            }
            else if (!FriendListRefreshed)
            {
                IsRefreshing = true;
                User.GetFriendsList();
            }
            else
            {
                AccountNeedsToRefreshData = false;
                SocialManagerMain.BlockSaveGameDuringAccountConflict = false;
                User.ThisUserWantsToSave = true;
            }
        }
    }
}
