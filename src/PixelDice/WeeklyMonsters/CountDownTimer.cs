/*
 * Shows how long remains until the weekly monster set changes, or an animated "Waiting For Server"
 * line until the server time is known. UpdateCountDownTimer reads the player's server-corrected
 * time every frame. On the first frame that time is reported loaded, it sets up the monsters once,
 * clears GettingTime and reports ServerLoaded. From then on it rebuilds the "hrs m s" text against
 * MonstersAvailableByID.TimeThisSetWillEnd. DrawCountDownTimer uses the same GettingTime flag to
 * choose between the two texts, and ExtraLerperForReveal, moved by BegineHunt and BringBack,
 * shifts the countdown line vertically.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.WeeklyMonsters
{
    class CountDownTimer
    {
        /// <summary>
        /// Set to a single space when the monsters are set up, then rebuilt each frame while the
        /// set's end time is still ahead; once that time has passed it keeps its last value.
        /// </summary>
        string StringForDrawing;


        bool UseLocalTimeForCountDown;
        int OffsetForLocalClockVsServerTimeInMinutes;
        bool OfsetForServerTimeShouldBeAddedNotSubrtracted;

        public LerpHandler_Float ExtraLerperForReveal;

        /// <summary>
        /// True until the first update that sees the server time loaded; it gates both the waiting
        /// animation and the countdown, and nothing here sets it back to true.
        /// </summary>
        bool GettingTime;
        /// <summary>
        /// Drives the waiting dots: it grows by four per second, so the dot count changes every
        /// quarter second.
        /// </summary>
        float Counter;

        /// <summary>
        /// Seconds spent waiting since the last forced server request; it only grows while
        /// GettingTime is true.
        /// </summary>
        float timecounter;

        public CountDownTimer()
        {
            GettingTime = true;
            ExtraLerperForReveal = new LerpHandler_Float();
            timecounter = 0;
         
        }

        /// <summary>
        /// Called once, on the frame the server time arrives, with that time as the reference for
        /// choosing the week's monsters.
        /// </summary>
        void SetUpMonsterTime(Player localplayer, DateTime timenow)
        {
            MonstersAvailableByID.SetMonsters(localplayer, timenow);
            StringForDrawing = " ";
        }

        public void UpdateCountDownTimer(float DeltaTime,out bool ServerLoaded, Player localplayer)
        {
            ExtraLerperForReveal.UpdateLerpHandler(DeltaTime);
            ServerLoaded = false;
            bool ServerDateTimeLoaded;


            DateTime DateToCompareFrom = localplayer.stats.GetServerCorrectDateTime(out ServerDateTimeLoaded);
            // While waiting, a server time request is forced every five seconds; the counter is
            // reset so the request isn't repeated on every frame.
            if(timecounter > 5)
            {
                localplayer.stats.datetimemanager.SmartForceGetTimeFromServer();
                timecounter = 0;
            }



            if (GettingTime == true)
            {
                timecounter += DeltaTime;
                Counter += DeltaTime * 4;
                // The first loaded frame ends the waiting state, so SetUpMonsterTime and
                // ServerLoaded = true happen only once for each timer.
                if (ServerDateTimeLoaded == true)
                {
                    GettingTime = false;
                    SetUpMonsterTime(localplayer, DateToCompareFrom);

                    ServerLoaded = true;
                }
            }

          
            if(GettingTime == false)
            {
                DateTime timeInEST;
                timeInEST = new DateTime();

                timeInEST = MonstersAvailableByID.TimeThisSetWillEnd;

                // If the end time is not after the current time, the text is left as it was.
                if(timeInEST > DateToCompareFrom)
                {
                    timeInEST.AddMinutes(OffsetForLocalClockVsServerTimeInMinutes);
                    // Whole minutes remaining, truncated; the seconds come separately from the
                    // TimeSpan's Seconds component, so 125 min 30 s left gives minutesleft 125 and
                    // secondsleft 30.
                    int minutesleft = (int)(timeInEST - DateToCompareFrom).TotalMinutes;

                    int secondsleft = (timeInEST - DateToCompareFrom).Seconds;

                    // The integer division happens before the float conversion, so 125 / 60 gives
                    // 2 hours, the minutes part below is 125 - 120 = 5, and the text becomes "2hrs
                    // 5m 30s".
                    float hourscountfloat = minutesleft / 60;
                    int hourscount = (int)System.Math.Floor(hourscountfloat);
                    StringForDrawing = string.Concat(hourscount, "hrs ");
                    StringForDrawing = string.Concat(StringForDrawing, minutesleft-(hourscount *60));
                    StringForDrawing = string.Concat(StringForDrawing, "m ");
                    StringForDrawing = string.Concat(StringForDrawing, secondsleft);
                    StringForDrawing = string.Concat(StringForDrawing, "s");
                }//End of if(timeInEST > DateToCompareFrom)

                }//End of if(GettingTime == false)


        }//End of  public void UpdateCountDownTimer()

        public void BegineHunt()
        {
            // Its Value is added to the countdown's Y position in DrawCountDownTimer, so this and
            // BringBack move that line.
            ExtraLerperForReveal.SetLerp(false, -512, 0, 3);
        }

        public  void BringBack()
        {
            ExtraLerperForReveal.SetLerp(false, 0, 0, 3);
        }

        public void DrawCountDownTimer(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset)
        {
            if(GettingTime == true)
            {
                string GettingTimeString = "Waiting For Server";

                // Counter only grows from zero, so the remainder runs 0 to 3 and adds zero to
                // three dots in a repeating cycle.
                switch ((int)Counter% 4)
                {
                    case 1:
                           GettingTimeString += ".";
                        break;
                    case 2:
                        GettingTimeString += "..";
                        break;
                    case 3:
                        GettingTimeString += "...";
                        break;
                }

                TextFunctions.DrawTextWithDropShadow(GettingTimeString, 4, new Vector2(20 , 20) + Offset, new Color(PixelDice.FramedButton.MainButtonColourBlue.X, PixelDice.FramedButton.MainButtonColourBlue.Y, PixelDice.FramedButton.MainButtonColourBlue.Z), 0.6f + (PixelDice.CharacterSelect.FastFlashingLessExtreme.fRed * 0.4f), GameFont, pointspritebatch, Game1.ScreenResolution, true);
            }//End of if(GettingTime == true)
            else
            {
                // Only the countdown line follows ExtraLerperForReveal; the waiting text stays at
                // a fixed position.
                TextFunctions.DrawTextWithDropShadow(string.Concat(StringForDrawing," UNTIL NEW MONSTERS"), 4, new Vector2(20 , 20 + (ExtraLerperForReveal.Value)) + Offset, new Color(PixelDice.FramedButton.MainButtonColourBlue.X, PixelDice.FramedButton.MainButtonColourBlue.Y, PixelDice.FramedButton.MainButtonColourBlue.Z), 0.8f + (PixelDice.CharacterSelect.FastFlashingLessExtreme.fRed * 0.2f), GameFont, pointspritebatch, Game1.ScreenResolution, true);
            }
            
        }
    }//End of class CountDownTimer
}//End of namespace PixelDice.WeeklyMonsters
