/*
 * String constants for labels, headings, buttons, status messages and errors across the social UI
 * pages. Being const, each value is copied into calling code at compile time, so a change needs
 * those callers rebuilt. Several entries are fragments meant to be joined: RemoveSuccess and
 * RemoveFailedDueToInClan begin with a space so they can follow a name, and the message suffixes
 * each begin with a space after a prefix. Some labels share the same text under different names,
 * such as DisplayNameButton and DisplayName, so each can be changed alone.
 */
using SEngine;
using System.Linq;

namespace Spring.UI
{
    class SocialRenderingStrings
    {
        public const string MainPageHeading = "Social";
        public const string SocialLoginButton = "Social login";
        public const string DisplayNameButton = "Display name";
        public const string FriendsListButton = "Friends list";
        public const string AddFriendsButton = "Add friends";
        public const string FriendCodeButton = "Friend code";
        public const string ClanButton = "Clan";
        public const string ViewButton = "View";
        public const string JoinButton = "Join";
        public const string RequestToJoinButton = "Request";
        public const string CreateClanButton = "Create";
        public const string InviteButton = "Invite";
        public const string ClanPageHeading = "Clan";
        public const string BrowseClanButton = "Browse clans";
        public const string ViewMyClanButton = "View my clan";
        public const string FindClanByID = "Find clan by ID";

        public const string CloudSaveButton = "Cloud save";

        public const string LoginToSocial = "Login to social";

        public const string GameServicesHeader = "Game services";
        public const string LinkGamesHeader = "Link games";

        public const string DisplayName = "Display name";
        public const string ChooseDisplayName = "Pick a new display name";

        public const string FriendsList = "Friends list";
        public const string FriendsListTableHeader = "Friends";
        /// <summary>
        /// The leading space means the caller supplies the friend's name in front, for example
        /// "Sam" + RemoveSuccess gives "Sam removed successfully".
        /// </summary>
        public const string RemoveSuccess = " removed successfully";
        public const string RemoveFailedDueToInClan = " removed failed because they are still in your clan";

        public const string AddFriends = "Add friends";

        public const string FriendCode = "Friend code";
        public const string AddFriendsFromCode = "Add friends from code";
        public const string YourFriendCode = "Your friend code";
        public const string EnterFriendCode = "Enter friend code";

        public const string Clan = "Clan";
        public const string EnterClanCode = "Enter clan code";

        public const string CloudSave = "Cloud save";
        public const string SaveToCloud = "Save to cloud";
        public const string LoadFromCloud = "Load from cloud";
        public const string SaveToGoogleDrive = "Save to Google Drive";
        public const string SaveToiCloud = "Save to iCloud";
        public const string CloudSaveComparisonCloudSave = "Cloud save";
        public const string CloudSaveComparisonCurrentSave = "Current save";
        public const string CloudSaveSuccess = "Cloud save success";
        public const string CloudLoadSuccess = "Cloud load success";
        public const string CloudSaveFailed = "Cloud save failed.";
        public const string CloudLoadFailed = "Cloud load failed.";
        /// <summary>
        /// %s is not a .NET composite-format placeholder, so string.Format leaves it unchanged;
        /// filling in the two values needs text replacement.
        /// </summary>
        public const string CloudSaveBlocked = "You need to sign in to %s or %s to use Cloud save";

        public const string CloudSaveError_TimedOut = "Timed out.";
        public const string CloudSaveError_NotSignedIn = "Not signed in.";
        public const string CloudSaveError_Unknown = "Unknown error.";

        public const string NotSignedIn = "Not signed in";
        public const string OkButton = "Ok";
        public const string CancelButton = "Cancel";
        public const string PromoteButton = "Promote";
        public const string DemoteButton = "Demote";
        public const string KickButton = "Kick";
        public const string QuitButton = "Quit";

        /// <summary>
        /// This label is not a sentence, so it has no trailing period, unlike the cloud save
        /// failure messages.
        /// </summary>
        public const string GoToLoginPageButton = "Go to login page";

        /// <summary>
        /// Display names for each platform's game service; the iOS and Android entries name the
        /// service, not the operating system.
        /// </summary>
        public const string Platform_Windows = "Windows";
        public const string Platform_iOS = "Game Center";
        public const string Platform_Android = "Google Play Games";

        /// <summary>
        /// The prefix ends with a space and each suffix below starts with one, so joining them
        /// directly leaves two spaces between.
        /// </summary>
        public const string DefaultMessage = "You need to sign in to Facebook ";
        public const string AddFriendsMessage = " to add friends";
        public const string SetDisplayNameMessage = " to set display name";
        public const string UseFriendCodeMessage = " to use friend code";
        public const string ViewFriendsMessage = " to view friends";
        public const string UseClanMessage = " to use clan";
        public const string UseCloudSaveMessage = " to use cloud save";

        public const string WaitingForServerMessage = "Waiting for server...";
        public const string PleaseWaitMessage = "Please wait";
        public const string WaitingMessage = "Waiting";
        public const string SuccessfullyAddedMessage = "successfully added";
        /// <summary>
        /// Every error string starts with "Error: ", while the cloud save errors above carry no
        /// prefix and end with a period.
        /// </summary>
        public const string Error_Unknown = "Error: Unknown";
        public const string Error_Timeout = "Error: Timeout";
        public const string Error_NoConnection = "Error: No internet connection";
        public const string Error_NotConnected = "Error: Not connected to server";
        public const string Error_UserNotFound = "Error: User not found";
        public const string SelectFriendsToInvite = "Select friends to invite";
    }
}
