/*
 * Wraps PVP network calls. It fetches a timestamp string from a daytime server, reads and writes
 * per-player dice data and trophy dice, uploads hero parties and requests leaderboards. Blocking
 * network work runs on tasks created with new Task and Start, and results return through the
 * DateTimeFunc and GotDataDice callbacks on the task's thread. Trophy-dice changes are queued
 * through PVP_NetworkEventScheduler rather than sent directly. The static IsWaiting flags let
 * callers poll whether a dice-data read is still outstanding.
 */
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Database;
using PixelDice.Leaderboards;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace PixelDice.PVP_Mode
{
    class PVP_NetworkEvents
    {
        #region Variables

        /// <summary>
        /// Filled on the first GetADate call and then kept for the life of the process.
        /// </summary>
        static Queue<string> IpList;

        #endregion



        /// <summary>
        /// Set by GetMultiPlayerDataDice and cleared by its task, so other threads read these flags
        /// while the task runs.
        /// </summary>
        internal static bool IsWaitingForPlayerDataDice;
        internal static bool IsWaitingForOpponenentDataDice;

        public delegate void DateTimeFunc(DateTime x);
        public delegate void GotDataDice(PlayerDataClient.MultiPlayerDiceStruct x);

        /// <summary>
        /// Blocks the caller for up to two attempts, and each attempt can wait three seconds to
        /// connect and three more to read. When both attempts come back empty, default(DateTime) is
        /// returned.
        /// </summary>
        internal static DateTime GetDateTimeFromAmazon()
        {
            string Date = GetADate();

            if (Date == "")
            {
               
                Console.WriteLine("GET DATE THE SECOND TIME");
                Date = GetADate();

                if (Date == "")                
                    return new DateTime();
                
            }

            return PlayerDataClient.ConvertStringToDateTime(Date);
        }

        /// <summary>
        /// Makes a single attempt on a background task. The callback receives default(DateTime)
        /// when no date was read.
        /// </summary>
        internal static void GetDateTimeFromAmazonAsync(DateTimeFunc inFunctionCall)
        {
            Task T = new Task(() =>
            {
                DateTime _timeServer = new DateTime();

                string Date = GetADate();

                if (Date != "")
                {
                    _timeServer = PlayerDataClient.ConvertStringToDateTime(Date);
                }

                inFunctionCall(_timeServer);
            });

            T.Start();
        }

        internal static string GetADate()
        {
            if (IpList == null)
            {
                IpList = new Queue<string>();
                IpList.Enqueue("64.90.182.55");
                IpList.Enqueue("96.47.67.105");
                IpList.Enqueue("165.193.126.229");
                IpList.Enqueue("206.246.122.250");
                IpList.Enqueue("216.171.112.36");
                IpList.Enqueue("129.6.15.28");
                IpList.Enqueue("129.6.15.29");
                IpList.Enqueue("129.6.15.30");
                IpList.Enqueue("64.236.96.53");
                IpList.Enqueue("98.175.203.200");
                IpList.Enqueue("64.250.177.145");
                IpList.Enqueue("129.6.15.30");
                IpList.Enqueue("216.171.120.36");
                IpList.Enqueue("96.226.242.9");
                IpList.Enqueue("50.245.103.198");
                IpList.Enqueue("64.113.32.5");
                IpList.Enqueue("66.219.116.140");
                IpList.Enqueue("216.229.0.179");
                IpList.Enqueue("24.56.178.140");
                IpList.Enqueue("12.10.191.251");
                IpList.Enqueue("132.163.4.101");
                IpList.Enqueue("132.163.4.102");
                IpList.Enqueue("132.163.4.103");
            }
            // PIXELDICE_DAYTIME_HOST names the daytime server asked in place of the list above; unset, it stays on this machine.
            Queue<string> tempQueue = new Queue<string>();
            // A fresh queue is built on each call, so a host that failed is tried again on the
            // next call.
            tempQueue.Enqueue(Environment.GetEnvironmentVariable("PIXELDICE_DAYTIME_HOST") ?? "127.0.0.1");
            return TryGetADate(tempQueue);
        }

        /// <summary>
        /// Dequeues a host, resolves it and reads its reply over TCP port 13, the daytime protocol
        /// port. A failed step (connect timeout after 3000 ms, empty line, read timeout or parse
        /// exception) recurses on the rest of the queue. An empty string is returned when no hosts
        /// remain, so the recursion depth never exceeds the queue length.
        /// </summary>
        private static string TryGetADate(Queue<string> ipList)
        {
            try
            {
                string ip = ipList.Dequeue();
                IPEndPoint endpoint = new IPEndPoint(Dns.GetHostAddresses(ip)[0], 13);
                UTF8Encoding enc = new UTF8Encoding();
                using (Socket s = new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
                {
                    var result = s.BeginConnect(endpoint, null, null);
                    bool success = result.AsyncWaitHandle.WaitOne(3000, true);

                    if (!success)
                    {
                        s.Close();
                        if (ipList.Count == 0)
                            return "";
                        else
                            return TryGetADate(ipList);
                    }

                    NetworkStream timeOut = new NetworkStream(s);
                    timeOut.ReadTimeout = 3000;
                    using (StreamReader reader = new StreamReader(timeOut, enc, true))
                    {
                        // The first line is skipped, and the timestamp is taken from the second.
                        reader.ReadLine();
                        string line = reader.ReadLine();
                        reader.Close();
                        s.Close();
                        if (line == "")
                        {
                            if (ipList.Count == 0)
                                return "";
                            else
                                return TryGetADate(ipList);
                        }
                        // Takes 14 characters from index 6, then removes the character at index 2,
                        // 4, 6 and 8 of the shrinking string, leaving 10. Example: "AA-BB-CC
                        // DD:EE" becomes "AABBCCDDEE". A line shorter than 20 characters throws
                        // and falls to the catch.
                        line = line.Substring(6, 14);
                        line = line.Remove(2, 1);
                        line = line.Remove(4, 1);
                        line = line.Remove(6, 1);
                        line = line.Remove(8, 1);
                        return line;
                    }
                }
            }
            catch (Exception)
            {
                if (ipList.Count == 0)
                    return "";
                else
                    return TryGetADate(ipList);
            }
        }

        internal static void WriteMultiPlayerDiceStruct(string playerID, PlayerDataClient.MultiPlayerDiceStruct mpDs)
        {
            // The timestamp is fetched on the task before writing, so the write waits for the
            // daytime lookup and stores an empty string if no date was read.
            Task T = new Task(() =>
            {
                mpDs.TimeStampString = GetADate();

                PlayerDataClient.WriteMultiplayerDataDice(playerID, mpDs);

            });

            T.Start();
        }

        /// <summary>
        /// The flag for either the local player or the opponent is raised before the task starts
        /// and lowered when the read finishes, whether or not it succeeded. The callback runs only
        /// on SUCCESSFUL, on the task's thread, before the flag drops.
        /// </summary>
        internal static void GetMultiPlayerDataDice(string playerID, GotDataDice inFunctionCall)
        {
            if (playerID == SignInController.mInstance.GetPlayerID())
            {
                IsWaitingForPlayerDataDice = true;
            }
            else
            {
                IsWaitingForOpponenentDataDice = true;
            }

            Task T = new Task(() =>
            {
                PlayerDataClient.MultiPlayerDiceStruct mpds = new PlayerDataClient.MultiPlayerDiceStruct();
                mpds.UID = playerID;

                int result = 0;

                result = PlayerDataClient.ReadMultiplayerDataDice(playerID, ref mpds);
                if (result == (int)PlatformState.HTTP_ERRORS.SUCCESSFUL)
                    inFunctionCall(mpds);

                if (playerID == SignInController.mInstance.GetPlayerID())
                {
                    IsWaitingForPlayerDataDice = false;
                }
                else
                {
                    IsWaitingForOpponenentDataDice = false;
                }
            });

            T.Start();
        }

        public static int WriteTrophyDiceToServer(string playerid, int trophyDice)
        {
            return PlayerDataClient.WriteTrophyDiceToServer(playerid, trophyDice);
        }








        /// <summary>
        /// Queues a scheduler event for the local player with a zero dice change, and marks the
        /// hunting grounds as waiting for the count.
        /// </summary>
        internal static void GetPlayerTrophyDice()
        {
            PVP_NetworkEventScheduler.AddEvent(SignInController.mInstance.GetPlayerID(), 0, false, false, true, false);
            HuntingGroundsManager.WaitingForServerToRetrieveDiceCount = true;
            PVP_GameManager.ReadOriginalPrivateTrophyDiceFromServer();
        }

        internal static void UploadPlayerTrophyDiceToServer(int DiceLostInLastBattle)
        {
            PVP_NetworkEventScheduler.AddEvent(SignInController.mInstance.GetPlayerID(), DiceLostInLastBattle, Game1.LevelFailed, PVP_Criticals.PVP_Critical_Manager.CritcalsEarned >= PVP_Criticals.PVP_Critical_Manager.CriticalTarget, false, false);
        }

        /// <summary>
        /// Mirrors the player upload, but the lost flag is inverted, because the opponent lost when
        /// the local level did not fail. Both uploads pass whether enough criticals were earned to
        /// reach the target.
        /// </summary>
        internal static void UploadOpponentDataToServer(int DiceLostInLastBattle)
        {
            PVP_NetworkEventScheduler.AddEvent(PVP_GameManager.OpponentID, DiceLostInLastBattle, !Game1.LevelFailed, (PVP_Criticals.PVP_Critical_Manager.CritcalsEarned >= PVP_Criticals.PVP_Critical_Manager.CriticalTarget), false, false);
        }

        /// <summary>
        /// Revenge battles leave the opponent's time alone. Otherwise a background task adds
        /// HoursToMoveForward to the server-corrected time and sends it as a string, along with the
        /// opponent hero's current XP level.
        /// </summary>
        internal static void PushOpponentToNewTime(int HoursToMoveForward, Player localplayer)
        {
            if (PVPBattleRecord_Manager.ThisIsARevengeBattle == false)
            {
                Task T = new Task(() =>
                {

                    bool waserver;
                    DateTime timenow = localplayer.stats.GetServerCorrectDateTime(out waserver);

                    DateTime newDate = timenow.AddHours(HoursToMoveForward);
                    string datestring = PlayerDataClient.DateTimeToString(newDate);
                    HeroPartyClient.UpdateHeroRandomValueWithTime(PVP_GameManager.OpponentID, PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel, datestring);
                });

                T.Start();
            }
        }

        internal static void UploadHeroPartyOnFinishingBattle(Player localplayer, int SelectedLocalPlayerID)
        {
                PVP_GameManager.serverheroparty.WriteHeroPartyToServer(PVP_GameManager.PrepareHeroes(localplayer), false, SignInController.mInstance.GetPlayerID(), SignInController.mInstance.GetDisplayName(), SelectedLocalPlayerID);
           
        }

        internal static void AutoUploadParty(Hero[] H, bool threaded, string playerid, string displayname, Player localplayer, int SelectedLocalPlayerID)
        {
            PVP_GameManager.serverheroparty.WriteHeroPartyToServer(PVP_GameManager.PrepareHeroes(localplayer), false, playerid, displayname, SelectedLocalPlayerID);
        }

        /// <summary>
        /// The party uploads differ only in the boolean passed to WriteHeroPartyToServer, which is
        /// true only here, when combat begins.
        /// </summary>
        internal static void UploadPartyToServerOnPressingBeginCombat(Player localplayer, int SelectedLocalPlayerID)
        {
            PVP_GameManager.serverheroparty.WriteHeroPartyToServer(PVP_GameManager.PrepareHeroes(localplayer), true, SignInController.mInstance.GetPlayerID(), SignInController.mInstance.GetDisplayName(), SelectedLocalPlayerID);
        }

        internal static void SubmitLeaderboardScore()
        {
            SubmitLeaderboardEntry.SubmitScore();
        }

        /// <summary>
        /// This sets WaitingForLeaderBoards and LeaderboardsRetrieved clears it, so the flag is
        /// true only between a request and its response.
        /// </summary>
        internal static void RequestLeaderBoards()
        {
            LeaderboardViewManager.RequestingLeaderboards();
            HuntingGroundsManager.WaitingForLeaderBoards = true;
        }

        internal static void LeaderboardsRetrieved(LeaderboardEntry[] LeaderboardEntries, int DiceRequiredForNextRank_MinusOneForTopTeir, SpriteFont GameFont)
        {
            LeaderboardViewManager.LeaderBoardsRetrieved(LeaderboardEntries, DiceRequiredForNextRank_MinusOneForTopTeir, 0, 0, GameFont);
            HuntingGroundsManager.WaitingForLeaderBoards = false;
        }
    }
}
