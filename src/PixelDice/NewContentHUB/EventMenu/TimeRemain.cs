/*
 * Draws a countdown to the end of the event each frame, as "TIME LEFT: hh:mm:ss". The value comes
 * from the event end time and the server-corrected clock, and is recomputed on every draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.NewContentHUB.EventMenu
{
    class TimeRemain
    {
        string TimeLeft;
        public Vector2 Position;
        bool WasServerTime;

        public TimeRemain()
        {
            TimeLeft = "TIME LEFT";
        }

        public void DrawTimeLeft(Player localplayer)
        {
            string SpaceDouble = SEngine.TimeUtils.GetDifferenceInTimeAsString(EventDungeonData.GetEndTime(localplayer, true), localplayer.stats.GetServerCorrectDateTime(out WasServerTime, true), @"hh\:mm\:ss", true);

            string T2 = TimeLeft + ": " + SpaceDouble;

            // When the clock did not come from the server, the whole line becomes NO INTERNET. The
            // flag is refreshed by the call above on each draw.
            if(WasServerTime == false)
            {
                T2 = "NO INTERNET";
            }
            SEngine.TextFunctions.DrawJustifiedText(T2 , 3f, Position, Color.White, 1f, AssetContainer.springFont,AssetContainer.pointspritebatch,false,false);
        }
    }
}
