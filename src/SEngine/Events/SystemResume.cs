/*
 * Static lifecycle flags that platform callbacks set and game code polls. Resuming sets
 * SystemHasJustResumed. Entering the background records the UTC time and sets its own flag.
 * Nothing here clears either flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace SEngine.Events
{
    public class SystemResume
    {
        public static bool SystemHasJustResumed = false;
        public static bool SystemHasJustEnteredBackground = false;
        /// <summary>
        /// UTC keeps a later elapsed-time check unaffected by local time-zone or daylight-saving
        /// changes.
        /// </summary>
        public static DateTime timeenterredBG = DateTime.UtcNow;

        static public void OnSystemResumeFromSuspended()
        {
            System.Console.WriteLine("[SEngine] OnSystemResumeFromSuspended");
            SystemHasJustResumed = true;
        }

        static public void OnSystemEnterBackground()
        {
            System.Console.WriteLine("[SEngine] OnSystemEnterBackground");
            timeenterredBG = DateTime.UtcNow;
            SystemHasJustEnteredBackground = true;
        }
    }
}
