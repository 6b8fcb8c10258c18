/*
 * Tracks a server time request with static flags. GetServerDateTime marks a request as pending,
 * and GetServerTime stores a received time and clears the pending flag.
 */
using System;

namespace PixelDice
{
    class ServerDateTime
    {
        static DateTime ServerDataTime;
        internal static bool GettingDateTimeFromServer;
        internal static bool ServerDateTimeIsValid = false;
        internal static void GetServerDateTime()
        {
            GettingDateTimeFromServer = true;
        }
        internal static void GetServerTime(DateTime inTime)
        {
            // A default DateTime is ignored and leaves GettingDateTimeFromServer set, so the
            // request stays pending.
            if (inTime != new DateTime())
            {
                if (inTime.Year > 2000)
                {
                    int offset = inTime.Year - 2000;
                    inTime = inTime.AddYears(offset);
                }

                ServerDataTime = inTime;
                
                // The rewards timestamp is only filled in while it still holds the default value;
                // an existing timestamp is kept.
                if (Game1.TwentyFourHourRewardsTimeStamp == new DateTime())
                {
                    Game1.TwentyFourHourRewardsTimeStamp = inTime;
                    Game1.TwentyFourHourRewardsTimeStamp = DateTime.UtcNow;
                }
                GettingDateTimeFromServer = false;
            }
        }
    }
}
