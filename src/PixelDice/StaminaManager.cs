/*
 * Tracks two cooldowns per player against the server-corrected clock. One is single-player stamina
 * lives, which come back one per TimeForStmainaRegen minutes. The other is a PVP return timer
 * lasting TimeForReturningFromPVPBattle minutes. UpdateHeroStaminaTimerAndStatus writes countdown
 * strings onto the Player while Refreshed_WithBattleStamina or ReturnedFromPVPBattle is false. The
 * reset methods start a cooldown by stamping the current time, and ForceResetStamina backdates the
 * stamps so they read as expired. Minutes, Seconds and elapsedSpan are static scratch values
 * shared by both timers, so each string is built right after its own values are computed.
 */
using System;
using System.Linq;

namespace PixelDice
{
    //-- Stamina Status Checker
    class StaminaManager
    {
        /// <summary>
        /// When Hours is above 0, SetRefreshedTimeRamainingString adds an hours part to the string.
        /// </summary>
        internal static int Hours;
        internal static int Minutes;
        internal static int Seconds;

        /// <summary>
        /// Overwritten by whichever timer ran last.
        /// </summary>
        static TimeSpan elapsedSpan;


        internal static void UpdateHeroStaminaTimerAndStatus(Player localplayer)
        {
            if (localplayer == null)
            {
                return;
            }
            // Each timer is recomputed only while its flag is false, and both can run in the same
            // call.
            if (localplayer.Refreshed_WithBattleStamina == false)
            {
                SetRefreshedForHero(localplayer);
            }

            if (localplayer.ReturnedFromPVPBattle == false)
            {
                SetReturnedHero(localplayer);
            }

        }

        //--  Updates returned String for Hero
        static void SetReturnedHero(Player localplayer)
        {
        	if(localplayer.ReturnedFromPVPBattle)
        	{
        		return;
        	}
            bool DateError;
            DateTime DateNow = localplayer.stats.GetServerCorrectDateTime(out DateError, false);

            // If the stored battle time lies after the server time, nothing is updated and the
            // previous string stays.
            if (localplayer.TimeSinceLastPVPBattle <= DateNow)
            {
                long elaspedticks = DateNow.Ticks - localplayer.TimeSinceLastPVPBattle.Ticks;
                elapsedSpan = new TimeSpan(elaspedticks);
                // elapsedSpan.Minutes is only the minutes component (0 to 59). For example, with a
                // limit of 10 and 3 m 20 s elapsed, Minutes = 10 - 3 - 1 = 6 and Seconds = 60 - 20
                // = 40, which gives "6m:40s".
                Minutes = GameBalanceStats.TimeForReturningFromPVPBattle - elapsedSpan.Minutes - 1;
                Seconds = 60 - elapsedSpan.Seconds;

                localplayer.TimeToReturnFromBattleFieldString = (SEngine.Localization.Localization.GetText(34) + SetRefreshedTimeRamainingString(localplayer));

                // The timer is finished once the minutes component reaches the limit. The Hours
                // and Days checks catch gaps of an hour or more, where the minutes component
                // wraps. Disabling the PVP stamina feature ends the timer at once.
                if (elapsedSpan.Minutes > GameBalanceStats.TimeForReturningFromPVPBattle-1 || elapsedSpan.Hours > 0 || elapsedSpan.Days > 0 || Game1.Feature_PVP_Stamina_Dasabled)
                {
                    localplayer.ReturnedFromPVPBattle = true;
                    localplayer.TimeToReturnFromBattleFieldString = (SEngine.Localization.Localization.GetText(35));
                }

            }
        }

        //--Updates Refreshed String for Hero
        static void SetRefreshedForHero(Player localplayer)
        {
            if (localplayer.Refreshed_WithBattleStamina == false)
            {
                bool DateError;
                DateTime DateNow = localplayer.stats.GetServerCorrectDateTime(out DateError, false);

                if (localplayer.TimeLastBattleEnded <= DateNow)
                {

                    long elaspedticks = DateNow.Ticks - localplayer.TimeLastBattleEnded.Ticks;
                    elapsedSpan = new TimeSpan(elaspedticks);

                    Minutes = GameBalanceStats.TimeForStmainaRegen - elapsedSpan.Minutes - 1;
                    Seconds = 60 - elapsedSpan.Seconds;


                    SetRefreshedTimeRamainingString(localplayer);




                    localplayer.TimeToRefresh_StaminaString = SEngine.Localization.Localization.GetText(32) + SetRefreshedTimeRamainingString(localplayer);

                    localplayer.TimeToRefresh_StaminaString_JustNumber = SetRefreshedTimeRamainingString(localplayer) ?? "";

                    // Each completed interval grants one life and moves TimeLastBattleEnded
                    // forward by exactly one interval rather than to now, so leftover time carries
                    // over. For example, with a 10-minute interval and 25 minutes elapsed, one
                    // call grants a life and leaves 15 minutes, the next grants another and leaves
                    // 5, and the countdown then resumes.
                    if (elapsedSpan.Minutes > GameBalanceStats.TimeForStmainaRegen - 1 || elapsedSpan.Hours > 0 || elapsedSpan.Days > 0)
                    {

                        if (Player.StaminaLifeCount_SinglePlayer < GameBalanceStats.StaminaLives)
                        {
                            Player.StaminaLifeCount_SinglePlayer++;
                            localplayer.TimeLastBattleEnded = localplayer.TimeLastBattleEnded.AddMinutes(GameBalanceStats.TimeForStmainaRegen);
                        }

                        localplayer.TimeToRefresh_StaminaString_JustNumber = (SEngine.Localization.Localization.GetText(35));
                        localplayer.TimeToRefresh_StaminaString = (SEngine.Localization.Localization.GetText(35));

                    }

                    // At the life cap, the countdown text is replaced even if the current interval
                    // has not finished.
                    if(Player.StaminaLifeCount_SinglePlayer >= GameBalanceStats.StaminaLives)
                    {
                        localplayer.TimeToRefresh_StaminaString_JustNumber = (SEngine.Localization.Localization.GetText(35));
                        localplayer.TimeToRefresh_StaminaString = (SEngine.Localization.Localization.GetText(35));
                    }


                }
            }


            // With the single-player stamina feature disabled, the hero is marked refreshed on
            // every call, whatever the timestamps say.
            if (Game1.Feature_SP_Stamina_Disabled)
            {
                localplayer.Refreshed_WithBattleStamina = true;
                localplayer.TimeToRefresh_StaminaString = SEngine.Localization.Localization.GetText(35);
                localplayer.TimeToRefresh_StaminaString_JustNumber = SEngine.Localization.Localization.GetText(35);
            }
        }
            
        /// <summary>
        /// Backdates the chosen timestamp by the interval plus 5 minutes, so the next update treats
        /// it as expired. The single-player path also fills the lives and sets the strings
        /// directly.
        /// </summary>
        internal static void ForceResetStamina(bool PVPStamina, Player localplayer)
        {
            bool DateError;
            DateTime DateNow = localplayer.stats.GetServerCorrectDateTime(out DateError, false);
            if (PVPStamina)
            {
                localplayer.TimeSinceLastPVPBattle = DateNow;
                localplayer.TimeSinceLastPVPBattle = localplayer.TimeSinceLastPVPBattle.AddMinutes(-(GameBalanceStats.TimeForReturningFromPVPBattle + 5));
            }
            else
            {
                localplayer.TimeLastBattleEnded = DateNow;
                localplayer.TimeLastBattleEnded = localplayer.TimeLastBattleEnded.AddMinutes(-(GameBalanceStats.TimeForStmainaRegen + 5));
                localplayer.Refreshed_WithBattleStamina = true;
                localplayer.TimeToRefresh_StaminaString = SEngine.Localization.Localization.GetText(35);
                localplayer.TimeToRefresh_StaminaString_JustNumber = SEngine.Localization.Localization.GetText(35);
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }
        }

        //--When the battle has finished, and someone has exited comeplete the bool will turn to false as long as thisisn't moded.
        internal static void LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(Hero hero, Player localplayer)
        {

            if (Game1.g_isStaminaEnabled) //--This is how we manager the MOD of freeware and patched builds.
            {
                bool DateError;
                DateTime DateNow = localplayer.stats.GetServerCorrectDateTime(out DateError, false);

                localplayer.Refreshed_WithBattleStamina = false;
                localplayer.TimeLastBattleEnded = DateNow;

                // The count is handled as an int, so 0 minus 1 clamps to 0 instead of wrapping
                // when cast to byte.
                int temp = Player.StaminaLifeCount_SinglePlayer;
                temp--;
                temp = Math.Max(0, temp);
                Player.StaminaLifeCount_SinglePlayer = (byte)temp;

                SaveLoad.SaveThisPlayer(localplayer);
            }
            else
            {
                //--Unmoded refreshes instantly  but allows patched files to recognise new players with shop char

                localplayer.Refreshed_WithBattleStamina = true;
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }

        }

        /// <summary>
        /// Starts the PVP return countdown from now. UpdateHeroStaminaTimerAndStatus picks it up
        /// because ReturnedFromPVPBattle is false.
        /// </summary>
        internal static void PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(Player localplayer)
        {
            bool DateError;
            DateTime DateNow = localplayer.stats.GetServerCorrectDateTime(out DateError, false);

            localplayer.ReturnedFromPVPBattle = false;

            localplayer.TimeSinceLastPVPBattle = DateNow;


            localplayer.ReturnedFromPVPBattle = false;
        }

        //--Sets Time
        static string SetRefreshedTimeRamainingString(Player localplayer)
        {
            // Single-digit seconds get a leading zero. A Seconds value of 60 means zero seconds
            // have elapsed in the current minute, so it shows as a whole minute: Minutes 4 with
            // Seconds 60 becomes "5m:00s". This step also increments the shared Minutes field.
            string _sec = Seconds.ToString();
            if (Seconds == 60)
            {
                Minutes = Minutes + 1;
                _sec = "00";
            }
            else if (Seconds < 10)
            {

                _sec = ("0" + Seconds);
            }

            string _ = Minutes + "m:"
                + _sec + "s";

            if (Hours > 0)
            {
                _ = Hours + "h:" + Minutes + "s:" + _sec + "s";
            }
            return _ != null ? _ : "";

        }
    }
   
}
