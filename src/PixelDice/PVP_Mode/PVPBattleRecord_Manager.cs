/*
 * Keeps the static list of PVP battle records known to the local player, plus counters derived
 * from them. LoadlocalbattleRecords empties the list before calling SaveLoad.LoadScores.
 * AddNewBattleRecordsToList copies downloaded records from PVP_GameManager.battlerecords to the
 * front of the list, totals the trophy dice moved and saves.
 * FlushBattleRecords_removenonrevenge_andRevengeBattlesPastTheirDate prunes old entries. Records
 * are marked as revenge battles by comparing their removed dice with RevengeBattleThreshold, both
 * when downloaded and when loaded.
 */
using SEngine.Localization;
using System;
using System.Collections.Generic;
using System.IO;

namespace PixelDice.PVP_Mode
{
    class PVPBattleRecord_Manager
    {
        #region Variables

        /// <summary>
        /// A record counts as a revenge battle only when more than this many trophy dice were
        /// removed. With 1, a loss of 2 dice qualifies and a loss of 1 does not.
        /// </summary>
        internal static int RevengeBattleThreshold = 1;

        #endregion







        #region Variables

        internal static List<PVPBattleRecord_WithTime> localbattlerecords;
        internal static bool ThisIsARevengeBattle;
        internal static int RevengeCounter;
        internal static int NumberOfTrophyDiceLocalPlayerThinksAreStolen;
        internal static int NumberOfTrophyDiceRemotePlayerActuallyStole;
        internal static int IndexOfRevengeBattleRecord;
        internal static int TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer;
        internal static int TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles;

        #endregion





        #region Save And Load Stuff

        internal static void LoadlocalbattleRecords(Player localplayer)
        {
            // The list starts empty before the load, so records already in memory are dropped.
            localbattlerecords = new List<PVPBattleRecord_WithTime>();

            SaveLoad.LoadScores(localplayer, 0);

            localplayer.stats.datetimemanager.SmartForceGetTimeFromServer();
        }

        internal static void SaveLocalBattleRecords(Player localplayer)
        {
            SaveLoad.SaveThisPlayer(localplayer, 0);
        }

        #endregion

        internal static void PurgeUselessBattleRecordsAfterCompletingBattle()
        {
        }

        internal static void PurgeRevengeBattleOpponentAfterStartingBattle(Player localplayer)
        {
            // Relies on IndexOfRevengeBattleRecord still pointing at the chosen record, since any
            // insert or removal since it was set shifts the index. Unlike the database purge
            // below, this does not save.
            localbattlerecords.RemoveAt(IndexOfRevengeBattleRecord);
        }

        internal static void PurgeRevengeBattleOpponentThatIsNoLongerInDataBase(Player localplayer)
        {
            localbattlerecords.RemoveAt(IndexOfRevengeBattleRecord);
            SaveLocalBattleRecords(localplayer);
        }

        internal static void AddNewBattleRecordsToList(Player localplayer)
        {

            // Both totals cover a single download, so they start at zero on each call.
            TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer = 0;
            TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles = 0;

            bool wasserver;
            // Every record from one download gets the same first-seen time, which later drives
            // expiry when the list is flushed.
            DateTime timenow = localplayer.stats.GetServerCorrectDateTime(out wasserver);

            for (int i = 0; i < PVP_GameManager.battlerecords.Count; i++)
            {
                PVPBattleRecord_WithTime x = new PVPBattleRecord_WithTime();

                x.DateTimeFirstSeen = timenow;

                x.IsNew = true;
                x.revengeCount = PVP_GameManager.battlerecords[i].revengeCount;
                x.opponentID = PVP_GameManager.battlerecords[i].opponentID;
                x.opponentDisplayName = PVP_GameManager.battlerecords[i].opponentDisplayName;
                x.opponentHeroIndex = PVP_GameManager.battlerecords[i].opponentHeroIndex;
                x.trophyDiceStolen = PVP_GameManager.battlerecords[i].trophyDiceStolen;

                x.TrophyDiceRemovedFromLocalPlayer = PVP_GameManager.battlerecords[i].trophyDiceStolen;

                x.TrophyDiceRemovedFromLocalPlayer = PVP_GameManager.battlerecords[i].trophyDiceStolen;

                x.IsRevengeBattle = x.TrophyDiceRemovedFromLocalPlayer > RevengeBattleThreshold ? true : false;
              
                x.heroIndex = PVP_GameManager.battlerecords[i].heroIndex;
                x.hasLocalHeroLost = PVP_GameManager.battlerecords[i].hasLocalHeroLost;
                x.secondaryColor = PVP_GameManager.battlerecords[i].secondaryColor;
                x.tertiaryColor = PVP_GameManager.battlerecords[i].tertiaryColor;
                x.skin = PVP_GameManager.battlerecords[i].skin;

                // Positive values are dice taken from the local player. Zero or negative values
                // are dice the player earned, turned positive by subtracting. Example: records of
                // 3 and -2 give 3 stolen and 2 earned.
                if (x.TrophyDiceRemovedFromLocalPlayer > 0)
                {
                    TrophyDiceStolenFromPlayer_inThisDownload_AdjustedToMatchPlayer += x.TrophyDiceRemovedFromLocalPlayer;
                }
                else
                {
                    TrophyDiceEarnedByPLayer_InThisDownloadDuringRemotBattles -= x.TrophyDiceRemovedFromLocalPlayer;
                }

                // A record is skipped as a duplicate when it matches an existing one on opponent
                // name, opponent hero, dice stolen, hero and expiry string; opponentID is not
                // compared. New records are inserted at index 0, so the newest come first.
                bool alreadyContains = false;
                foreach (PVPBattleRecord_WithTime value in localbattlerecords)
                {
                    
                    if (value.opponentDisplayName == x.opponentDisplayName
                        && value.opponentHeroIndex == x.opponentHeroIndex
                        && value.trophyDiceStolen == x.trophyDiceStolen
                        && value.heroIndex == x.heroIndex
                        && value.TimeUntilExpiryString == x.TimeUntilExpiryString)
                    {
                        alreadyContains = true;
                    }
                }
                
                if(alreadyContains == false)
                    localbattlerecords.Insert(0, x);
            }
            SaveLocalBattleRecords(localplayer);
        }

        /// <summary>
        /// Reads a count followed by that many records and replaces the whole list. Revenge status
        /// is only set here, never cleared, so a record already marked as revenge stays one.
        /// </summary>
        internal static void LoadFromFile(BinaryReader reader)
        {
            int TotalRecords = reader.ReadInt32();

            localbattlerecords = new List<PVPBattleRecord_WithTime>();

            for (int i = 0; i < TotalRecords; i++)
            {
                PVPBattleRecord_WithTime x = new PVPBattleRecord_WithTime();

                x.LoadFromFile(reader);

                if (x.TrophyDiceRemovedFromLocalPlayer > RevengeBattleThreshold)
                    x.IsRevengeBattle = true;

                localbattlerecords.Add(x);
            }
        }

        /// <summary>
        /// Writes the count and then each record, in the layout LoadFromFile reads. A null list is
        /// written as a count of zero, so a reader still finds a valid count.
        /// </summary>
        internal static void SaveToFile(BinaryWriter writer)
        {
            if (localbattlerecords == null)
            {
                writer.Write(0);
                return;
            }
            else
            {
                int count = localbattlerecords.Count;
                writer.Write(count);
            }

            for (int i = 0; i < localbattlerecords.Count; i++)
            {
                localbattlerecords[i].SaveToFile(writer);
            }
        }

        /// <summary>
        /// Clears IsNew on every record, so a later flush treats all of them as old.
        /// </summary>
        private static void ResetAllNoNoLongerNew()
        {
            for (int i = localbattlerecords.Count - 1; i >= 0; i--)
            {
                localbattlerecords[i].IsNew = false;
            }
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not skip the next record. Records still flagged
        /// IsNew are kept untouched.
        /// </summary>
        internal static void FlushBattleRecords_removenonrevenge_andRevengeBattlesPastTheirDate(Player localplayer)
        {
            for (int i = localbattlerecords.Count - 1; i >= 0; i--)
            {
                // Only remove battle records if they are old, not new.
                if (localbattlerecords[i].IsNew == true)
                    continue;

                // An old record with at most one stolen die that is not already a revenge battle
                // is dropped. Every other old record is marked as revenge before the expiry check.
                if (localbattlerecords[i].trophyDiceStolen <= 1 && !localbattlerecords[i].IsRevengeBattle)
                {
                        localbattlerecords.RemoveAt(i);
                    
                    continue;
                }
                else
                {
                        localbattlerecords[i].IsRevengeBattle = true;
                    
                }

                bool AssumedFromLocalTime;
                DateTime _timenow = localplayer.stats.GetServerCorrectDateTime(out AssumedFromLocalTime);
                // Example: with an expiry of 24 hours, a record first seen at 10:00 is removed by
                // any flush after 10:00 the next day, measured on the server-corrected clock.
                if (_timenow > localbattlerecords[i].DateTimeFirstSeen.AddHours(GameBalanceStats.ExpiryTimeForPVPBalle_InHours))
                {
                    localbattlerecords.RemoveAt(i);
                    continue;
                }
            }
        }
    }
}
