/*
 * Supplies the text and hero portal shown inside the event dungeon hub tile: the required hero,
 * the event name and a countdown to the end of the event. The constructor reads once whether the
 * clock came from the server and keeps that in WasServerTime. The update refreshes the countdown
 * each frame but writes its flag to a separate local, so the internet state shown stays as it was
 * at construction. Locked is set when heroAndPortal reports the required hero locked, and HubIcon
 * reads it to refuse a tap.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.NewContentHUB.MainHUBMenu
{
    class HeroEnterInfo
    {
        string EventName;
        string TimeLeft;
        string NoEvent;
        string HeroName;
        string TimeStringLeft;
        public bool Locked;

        string TimeTextToWrite;

        heroAndPortal heroandportal;
        bool WasServerTime;

        public HeroEnterInfo(Player player)
        {
            TimeStringLeft = SEngine.TimeUtils.GetDifferenceInTimeAsString(EventDungeonData.GetEndTime(player,true),player.stats.GetServerCorrectDateTime(out WasServerTime,true),@"hh\:mm\:ss",true);
            heroandportal = new heroAndPortal(player,WasServerTime);
            EventName = EventDungeonData.GetEventDungeonName(EventDungeonData.currentevent);
            TimeLeft = "Time Left";
            NoEvent = "No Event";
            Locked = false;
            // ThisHero is cast to int to index herodataarray. A locked hero replaces this line
            // with a generic message below.
            HeroName = "Requires " + HeroData.herodataarray[(int)EventDungeonData.ThisHero].Heroname;

            TimeStringLeft = "";

            if(heroandportal.HeroIsLocked)
            {
                HeroName = "Requires Locked Hero";
                Locked = true;
            }

            // Without server time, the countdown line reads NO INTERNET for the life of this
            // object. With server time, TimeTextToWrite stays unset until UpdateHeroEnterInfo
            // runs, so an update must come before the first draw.
            if(WasServerTime == false)
            {
                TimeTextToWrite = "NO INTERNET";
            }
        }

        public void UpdateHeroEnterInfo(float DeltaTime, Player player)
        {
            bool b;
            TimeStringLeft = SEngine.TimeUtils.GetDifferenceInTimeAsString(EventDungeonData.GetEndTime(player, true), player.stats.GetServerCorrectDateTime(out b, true), @"hh\:mm\:ss", true);

            // The countdown text is only rebuilt when the construction-time flag showed server
            // time.
            if(WasServerTime == true)
            {
                TimeTextToWrite = TimeLeft + ": " + TimeStringLeft;
            }

             heroandportal.UpdateHeroAndPortal(DeltaTime);
        }

        public void DrawHeroEnterInfo(Vector2 Offset,Player localplayer)
        {
            heroandportal.DrawHeroAndPortal(Offset);

            // The hero requirement line is drawn only with server time, 120 units above centre
            // scaled by the vertical screen ratio.
            if(WasServerTime == true)
            {
                SEngine.TextFunctions.DrawJustifiedText(HeroName, 3f, Offset + new Vector2(0, -120 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
            }

            float L2 = 135 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            float L3 = 165 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            // Lines two and three sit 135 and 165 units below centre, in three cases. A locked
            // hero with server time shows unlock advice. Otherwise, if an event exists, the event
            // name appears (server time only) with the countdown or NO INTERNET. Failing both,
            // only No Event is shown. A locked hero without server time falls through to the event
            // case.
            if(heroandportal.HeroIsLocked == true && WasServerTime == true)
            {
                SEngine.TextFunctions.DrawJustifiedText("Unlock the correct hero", 3f, Offset + new Vector2(0, L2), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
                SEngine.TextFunctions.DrawJustifiedText("To play today's dungeon", 3f, Offset + new Vector2(0, L3), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);

            }
            else if(EventDungeonData.HasEvent() == true)
            {
                if (WasServerTime == true)
                {
                    SEngine.TextFunctions.DrawJustifiedText(EventName, 3f, Offset + new Vector2(0, L2), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);                  
                }
                SEngine.TextFunctions.DrawJustifiedText(TimeTextToWrite, 3f, Offset + new Vector2(0, L3), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);

            }
            else
            {
                SEngine.TextFunctions.DrawJustifiedText(NoEvent, 3f, Offset + new Vector2(0, L2), Color.White, 1f, AssetContainer.springFont, AssetContainer.pointspritebatch, false, true);
            }
        }





    }
}
