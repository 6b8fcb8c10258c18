/*
 * Extends a battle record with the moment it was first seen, turns the elapsed time into a
 * countdown to expiry, and marks the record expired once the balance limit in hours has passed.
 * Saving puts the first-seen time and the count of trophy dice removed ahead of the base record's
 * layout. Loading reads those two values in the same order, then hands the rest of the stream to
 * the base reader.
 */
using SEngine.Localization;
using System;
using System.IO;
using System.Timers;

namespace PixelDice.PVP_Mode
{
    class PVPBattleRecord_WithTime : PVPBattleRecord
    {
        #region Variables

        public bool IsRevengeBattle;
        public DateTime DateTimeFirstSeen;
        public string TimeUntilExpiryString;
        public int TrophyDiceRemovedFromLocalPlayer;
        public bool IsNew;

        #endregion




        #region Variables

        int Minutes;
        int Seconds;
        int Hours;

        bool WasServerTime;
        DateTime timenow;

        #endregion




        public void UpdateBattleRecordWithTime(Player localplayer)
        {
            // Nothing changes unless the current time, server-corrected where possible, is later
            // than the first-seen time.
            timenow = localplayer.stats.GetServerCorrectDateTime(out WasServerTime);

            if (timenow > DateTimeFirstSeen)
            {
                long ts = timenow.Ticks - DateTimeFirstSeen.Ticks;

                TimeSpan tts = new TimeSpan(ts);

                // The remaining time is found by borrowing one hour and one minute. With a 24-hour
                // limit and 1h 20m 30s elapsed, this gives 22, 39 and 30, shown as "22h:39m:30".
                // Zero elapsed seconds gives 60, which is printed as "00".
                Hours = GameBalanceStats.ExpiryTimeForPVPBalle_InHours - (int)tts.TotalHours - 1;
                Minutes = 60 - tts.Minutes - 1;
                Seconds = 60 - tts.Seconds;

                string HoursStr = Hours.ToString();
                if (Hours == 0)
                {
                    HoursStr = "00";
                }
                else if (Hours > 0 && Hours < 10)
                {
                    HoursStr = "0" + Hours;
                }

                string MinutesStr = Minutes.ToString();
                if (Minutes == 60)
                {
                    MinutesStr = "00";
                }
                else if (Minutes < 10)
                {
                    MinutesStr = "0" + Minutes;
                }

                string SecondsStr = Seconds.ToString();
                if (Seconds == 60)
                {
                    SecondsStr = "00";
                }
                else if (Seconds < 10)
                {
                    SecondsStr = "0" + Seconds;
                }

                TimeUntilExpiryString = HoursStr + "h:" + MinutesStr + "m:" + SecondsStr;

                // Exactly the limit in whole hours, with no leftover minutes or seconds, still
                // counts as live. Any time past that replaces the countdown with the expired text
                // and clears the revenge flag.
                if ((int)tts.TotalHours > GameBalanceStats.ExpiryTimeForPVPBalle_InHours 
                    || (int)tts.TotalHours == GameBalanceStats.ExpiryTimeForPVPBalle_InHours && (tts.Minutes > 0 || tts.Seconds > 0))
                {
                    IsRevengeBattle = false;
                    TimeUntilExpiryString = Localization.GetText((int)StringID.BattleRecord_Expired);
                }
            }
        }

        /// <summary>
        /// Only the first-seen time and the removed trophy count are stored beside the base fields;
        /// IsRevengeBattle, IsNew and the countdown text are not written.
        /// </summary>
        public void SaveToFile(BinaryWriter writer)
        {
            // ToBinary packs the DateTime and its Kind into one 64-bit value, which FromBinary
            // restores on load.
            writer.Write(DateTimeFirstSeen.ToBinary());
            writer.Write(TrophyDiceRemovedFromLocalPlayer);
            SaveBattleRecordToFile(writer);
        }

        public void LoadFromFile(BinaryReader reader)
        {
            DateTimeFirstSeen = DateTime.FromBinary(reader.ReadInt64());
            BasicFunctions.Read(reader, ref TrophyDiceRemovedFromLocalPlayer);
            // Because the local version number is passed in, the version guard compares that
            // number with itself plus 0.05, so the body is always read rather than skipped.
            ReadBattleRecordFromFile(reader, Game1.MultiPlayerVersionNumber.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
