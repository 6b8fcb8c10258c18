using Android.Content;

namespace BrasaVel
{
    /// <summary>
    /// Debug flags.
    /// </summary>
    public class DebugFlags
    {
        /// <summary>
        /// Mocks the login/ login state and creates several users for testing. For windows platform only.
        /// </summary>
        internal static bool UseWindowsDebugUsers = true;

        /// <summary>
        /// Mocks the login/ login state and creates several users for testing. For windows platform only.
        /// </summary>
        internal static bool AutoAddSocials = false;


        /// <summary>
        /// For notification lib purposes, sends a message to demand an update of display name when our name is changed.
        /// </summary>
        internal static bool SendMessageToSelfOnNameChange = false;

        /// <summary>
        /// SkipServer calls, assuming that all queries are successful. 
        /// </summary>
        public static bool SkipServer = false;

        /// <summary>
        /// Used to works around bugs in old device fonts. 
        /// </summary>
        public static bool GenerateNewFontSets = false;

        /// <summary>
        /// Will set preferred name as its single source of truth instead of legacy sources
        /// </summary>
        public static bool UsingDisplayName = false;

        /// <summary>
        /// Will use the friend code system instead of the UID system to add friends
        /// </summary>
        public static bool UsingFriendCode = false;

        /// <summary>
        /// No summary is given; by the pattern of the other flags it would switch friend lookup to
        /// the Facebook friends list.
        /// </summary>
        public static bool UsingFBfriendslist = false;
    }
}
