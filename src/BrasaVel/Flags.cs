using System;

namespace BrasaVel
{
    /// <summary>
    /// A bunch of Flags to determine what the game does for the current session
    /// </summary>
    public class Flags
    {
        /// <summary>
        /// Flags are static, so their values last for the whole process.
        /// </summary>
        public static bool isSteamInitialized = false;

        internal static bool ScribPartiesNow = false;
    }
}
