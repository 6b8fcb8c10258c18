/*
 * Uploads the local player's hero party to the hero-party tables and fetches a random opponent
 * party for PVP, loading it into a Hero that is handed to PVP_GameManager. MakePartyFromStream
 * runs on a background task. It gets a range key through RetrieveRandomValue, uploading the local
 * party if that fails, and ReceiveRandomEnemyFromServer then searches from the given level
 * downward. OnReceiveSucceed loads the hero, stores the opponent pack and chosen ration key, and
 * starts UpdateHeroParty to spend one ration on the server. Uploads serialize each hero into a
 * gzip-compressed MemoryStream behind a leading int. storeRangeKey is static, so every instance
 * shares one key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Database;
using static PixelDice.Game1;

namespace PixelDice
{
    class Server_HeroParty
    {
        /// <summary>
        /// The last received opponent pack and the ration key chosen from it. OnReceiveSucceed sets
        /// both, and GetSelectedOpponentRationCount and UpdateHeroParty read them.
        /// </summary>
        HeroPartyPackage storeOpponentPack;
        int storeSelectedOpponentIndex;
        /// <summary>
        /// Range key for the hero-party table. It is also passed by ref to both put calls, which
        /// can replace it.
        /// </summary>
        public static string storeRangeKey = "";

        /// <summary>
        /// Reads the pack stored by OnReceiveSucceed and returns the remaining rations for the
        /// selected key, or 0 when the key is absent.
        /// </summary>
        public int GetSelectedOpponentRationCount()
        {
            if (!storeOpponentPack.heroration.ContainsKey(storeSelectedOpponentIndex))
                return 0;

            return storeOpponentPack.heroration[storeSelectedOpponentIndex];
        }

        public bool RetrieveRandomValue(int level, String playerid)
        {
            return RetrieveRandomValue(level, playerid, false);
        }
        /// <summary>
        /// Fetches a range key only while storeRangeKey is empty, so an existing key is reused.
        /// Returns false only when that fetch reports a non-zero result code, and the returned
        /// value is stored as the key even then.
        /// </summary>
        public bool RetrieveRandomValue(int level, String playerid, bool getagain)
        {
            if (storeRangeKey == "" || getagain)
            {
                if (storeRangeKey == "")
                {
                    int result = 1;
                    storeRangeKey = HeroPartyClient.GetRandomValueAttributeFromHeroPartyTable(level, playerid, ref result);
                    //if result is 0 then we found a pary from the remote server.
                    if (result != 0)
                    {
                        Console.WriteLine("Error on retrieving random value!");
                        return false;
                    }
                }
            }

            return true;
        }
 

        //Given a specific player id we are going to start this thread task and start the processing of the recieving of the opponents package.
        public void MakePartyFromStream(int level, Player localplayer, int SelectedLocalPlayerID)
        {
            // Set before the task starts; OnReceiveSucceed clears it once an opponent hero has
            // been set.
            PVP_GameManager.RecievingHeroFromServer = true;
            // The player id and display name are read on the calling thread and captured by the
            // task.
            string playerid = SignInController.mInstance.GetPlayerID();
            string displayname = SignInController.mInstance.GetDisplayName();
            // On the background task, the receive attempt runs next whether or not the auto-upload
            // ran.
            Task task = new Task(() =>
            {
                    if (!RetrieveRandomValue(level, playerid))
                    {
                        Console.WriteLine("Auto player upload!");
                        PVP_Mode.PVP_NetworkEvents.AutoUploadParty(PVP_GameManager.PrepareHeroes(localplayer), false, playerid, displayname, localplayer, SelectedLocalPlayerID);
                    }

                    ReceiveRandomEnemyFromServer(level, localplayer);
            });
            task.Start();
        }

        /// <summary>
        /// The hero whose template index equals SelectedLocalPlayerID becomes the main stream,
        /// prefixed with Player.TrophyDiceCount divided by the party size, and adds an entry
        /// "slot,rations_" to levelRation. When the selected hero differs from
        /// PVP_GameManager.CurrentHeroIndex, every hero is also written to the all-heroes streams,
        /// prefixed with its template index. Each of those heroes also adds "slot,rations_" and
        /// "templateIndex,slot_" entries. Example: if the selected hero sits at slot 1 with 2
        /// rations, levelRation is "1,2_".
        /// </summary>
        public void WriteHeroPartyToServer(Hero[] H, bool threaded, string playerid, string displayname, int SelectedLocalPlayerID)
        {
            int MainHeroLevel = 0;
            string levelRation = "";
            List<MemoryStream> mainStream = new List<MemoryStream>();
            bool changedHero = false;
            string levelPartyRation = "";
            int previousHeroLevel = 0;
            List<MemoryStream> partyMainStream = new List<MemoryStream>();
            string heroindex_levelIndex = "";
            if (PVP_GameManager.CurrentHeroIndex != SelectedLocalPlayerID)
                changedHero = true;

            for (int i = 0; i < H.Length; i++)
            {
                int level = H[i].GameBattleData.CurrentXPLevel;

                int herotype = H[i].TemplateCharacterArrayIndexID;

             

                // Captures the level of the previously uploaded hero type, which is used to delete
                // its old row when the new main level differs.
                if (PVP_GameManager.CurrentHeroIndex == herotype)
                    previousHeroLevel = level;

                if (herotype == SelectedLocalPlayerID)
                {
                    MainHeroLevel = level;
                    levelRation = i + "," + H[i].CurrentBattleRations.ToString() + "_";
                    var stream = new MemoryStream();
                    var gzip = new GZipStream(stream, CompressionMode.Compress);
                    // Closing the writer also closes the GZipStream, which flushes the compressed
                    // bytes into the MemoryStream. The MemoryStream is then closed but still holds
                    // those bytes.
                    using (var writer = new BinaryWriter(gzip))
                    {
                        writer.Write(Player.TrophyDiceCount / H.Length);
                        H[i].SaveServer(writer);
                        writer.Close();
                    }
                    mainStream.Add(stream);

                    stream.Close();
                }
                if (changedHero)
                {
                   
                    var streampartyhero = new MemoryStream();


                    var gzippartyhero = new GZipStream(streampartyhero, CompressionMode.Compress);
                    using (var writer = new BinaryWriter(gzippartyhero))
                    {
                        writer.Write(H[i].TemplateCharacterArrayIndexID);
                        H[i].SaveServer(writer);
                        writer.Close();
                    }
                    partyMainStream.Add(streampartyhero);

                    streampartyhero.Close();
                  
                    levelPartyRation += i + "," + H[i].CurrentBattleRations.ToString() + "_";
                    heroindex_levelIndex += herotype + "," + i + "_";

                }
            }
            try
            {
                // Updated on the calling thread before any send, so a later call compares against
                // this hero even if the upload task has not finished.
                PVP_GameManager.CurrentHeroIndex = SelectedLocalPlayerID;
                if (threaded)
                {
                    // The threaded and direct branches run the same sequence. They write the
                    // current hero index, then the level status, then the main party. On a hero
                    // change they also delete the previous level's row and upload all heroes.
                    Task task = new Task(() =>
                    {
                        PlayerDataClient.WriteCurrentHeroIndex(playerid, displayname, SelectedLocalPlayerID);
                        PlayerDataClient.SaveLevelStatusToTable(playerid, H);

                        SendToServer(playerid, displayname, MainHeroLevel, mainStream, levelRation);
                        if (changedHero)
                        {
                      
                            // The old row is removed before all parties are written again, so the
                            // previous hero's level entry does not linger; at the new hero's level
                            // the row just written has replaced it.
                            if (previousHeroLevel != MainHeroLevel)
                            {
                                HeroPartyClient.DeleteFromHeroPartyTable(playerid, previousHeroLevel.ToString());
                            }
                            SendToServerAllParties(playerid, displayname, partyMainStream, levelPartyRation, heroindex_levelIndex);

                        }
                    });
                    task.Start();
                }
                else
                {
                    PlayerDataClient.WriteCurrentHeroIndex(playerid, displayname, SelectedLocalPlayerID);
                    PlayerDataClient.SaveLevelStatusToTable(playerid, H);
                    SendToServer(playerid, displayname, MainHeroLevel, mainStream, levelRation);
                    if (changedHero)
                    {

                        if (previousHeroLevel != MainHeroLevel)
                        {
                            HeroPartyClient.DeleteFromHeroPartyTable(playerid, previousHeroLevel.ToString());
                        }
                        SendToServerAllParties(playerid, displayname, partyMainStream, levelPartyRation, heroindex_levelIndex);

                    }

                }
            }
            catch (AggregateException ex)
            {
                Console.Write(ex.Message);
            }
        }

        public void OnSendSucceed()
        {
        }
        /// <summary>
        /// Stores the error text and switches Game1's overlay mode to the internet-error set-up
        /// state.
        /// </summary>
        public void OnSendFailure(string error)
        {
            AmazonErrorString = error;
            overlaymode = OverlayMode.IternetError_TryAgainLaterSetUp;
        }

        /// <summary>
        /// forceIndex above -1 picks the hero whose stored template index matches it, from the
        /// all-heroes streams, and the ration slot of that stream. Otherwise a random ration slot
        /// is chosen and read from the main stream.
        /// </summary>
        public void OnReceiveSucceed(HeroPartyPackage pack, int forceIndex = -1)
        {
            Hero h = new Hero(0);
            List<MemoryStream> allStreams = pack.memstream;


            int SelectedIndex = 0;
            int SelectedRationIndex = 0;
            //look at oppenenet of HER from ration "_' index: 0,1_1,1_2,1_3,2"
            //first number is hero whether it is 0, 1, 2, or 3.
            //Second value is a ration value whether it is 0 or 1. 0 me eanding HAS THE OWNER this hero is 'owned'. 1 meaning HAS 1 use.
            var rnd = GlobalInstances.RandomObject;
            // SelectedIndex is the position of a random heroration entry and chooses which stream
            // is loaded. SelectedRationIndex is that entry's key and is kept for the ration
            // update. Example: with three entries and rnd returning 1, stream 1 is loaded and the
            // second entry's key is stored.
            if (pack.heroration.Count > 0)
            {
                PVP_GameManager.EnemyRationCount = pack.heroration.Count;
                SelectedIndex = rnd.Next(pack.heroration.Count);
                SelectedRationIndex = pack.heroration.ElementAt(SelectedIndex).Key;
            }
            else
            {
                PVP_GameManager.EnemyRationCount = pack.heroration.Count;
                SelectedRationIndex = rnd.Next(allStreams.Count);
            }
            // The forced path sets both indices to the matching stream's position, which is -1
            // when no stream matches.
            if (forceIndex > -1)
            {
                SelectedIndex = GetCorretHeroType(pack.version, forceIndex, allStreams, h);
                SelectedRationIndex = SelectedIndex;
            }
            else
            {
                HandleDownloadedHeroPartyDataByVersion(pack.version, allStreams[SelectedIndex], h);
            }
            PVP_GameManager.RecievingHeroFromServer = false;
            PVP_GameManager.NewHeroHasBeenSet = true;
            PVP_GameManager.PVPOpponentHero = h;
            // In a revenge battle, the opponent's trophy dice are raised to at least the number
            // the local player believes were taken. Example: 4 read from the stream and 7 believed
            // stolen gives 7.
            if (PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
            {
                if (PVP_GameManager.OpponentTrophyDice < PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen)
                   {
                        PVP_GameManager.OpponentTrophyDice = PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen;
                }
            }
            PVP_GameManager.HeroRetrievalSucceeded();
            PVP_GameManager.OpponentDisplayName = pack.displayname;
            PVP_GameManager.OpponentID = pack.playerid;
            PVP_Mode.PVP_VerifyOpponent.VerifyOppoenent();
           

            // Stored before UpdateHeroParty starts, because its task reads these two fields.
            storeOpponentPack = pack;
            storeSelectedOpponentIndex = SelectedRationIndex;

            // The downloaded hero and each of its pets are restored to full health before the
            // battle.
            PVP_GameManager.PVPOpponentHero.battledata.Health = PVP_GameManager.PVPOpponentHero.battledata.MaxHealth;
            for (int i = 0; i < PVP_GameManager.PVPOpponentHero.PetMonsters.Length; i++)
            {
                PVP_GameManager.PVPOpponentHero.PetMonsters[i].petmonster.battledata.Health = PVP_GameManager.PVPOpponentHero.PetMonsters[i].petmonster.battledata.MaxHealth;
            }

            UpdateHeroParty();

            PVP_Mode.PVP_NetworkEventScheduler.AddEvent(PVP_GameManager.OpponentID, 0, false, false, true, false);
            PVP_GameManager.RetrieivingOpponentTrophyDiceFromServer = true;
            PVP_GameManager.WaitingForTrophyDiceDownload = true;
            PVP_Mode.PVP_NetworkEvents.GetMultiPlayerDataDice(PVP_GameManager.OpponentID, new PVP_Mode.PVP_NetworkEvents.GotDataDice(Game1.GotOpponentDice));

            PVP_GameManager.TrophyDiceDownloaded = false;

            PVP_GameManager.ReadOponentsPrivateTrophyDiceFromServer();


        }

        /// <summary>
        /// Spends one ration of the stored opponent pack on a background task and writes the
        /// dictionary back. With more than one entry, the selected entry is decremented and sent
        /// even if it reaches 0. With one entry, it is decremented and sent while it stays above 0.
        /// Otherwise, or with no entries, null is sent. Example: a single entry of 2 becomes 1 and
        /// is sent, while a single entry of 1 becomes 0 and null is sent.
        /// </summary>
        public void UpdateHeroParty()
        {
            //if the opponent had more then 1 or 2 spaces left on the ration
            //then the 1 space_index will be removed

            Task task = new Task(() =>
            {
                if (storeOpponentPack.heroration.Count > 1)
                {
                    storeOpponentPack.heroration[storeSelectedOpponentIndex] = storeOpponentPack.heroration[storeSelectedOpponentIndex] - 1;
                    HeroPartyClient.UpdateHeroPartyTable(storeOpponentPack.playerid, storeOpponentPack.level, storeOpponentPack.heroration);
                }
                //it opponent has less then 2 spaces left
                //then opponent HeroParty will be removed and a "_0" will be attached to the HERO category.
                //or if there are no rations left then they will be only the "_0" attached to the hero.
                else
                {
                    if (storeOpponentPack.heroration.Count > 0)
                    {
                        int ration = (storeOpponentPack.heroration[storeSelectedOpponentIndex] - 1);
                        storeOpponentPack.heroration[storeSelectedOpponentIndex] = ration;
                        if (ration > 0)
                        {
                            HeroPartyClient.UpdateHeroPartyTable(storeOpponentPack.playerid, storeOpponentPack.level, storeOpponentPack.heroration);
                            return;
                        }
                    }
                    HeroPartyClient.UpdateHeroPartyTable(storeOpponentPack.playerid, storeOpponentPack.level, null);
                }
            });
            task.Start();
        }

        void CreateHeroParty(int level)
        {

        }

        /// <summary>
        /// Same handling as OnSendFailure.
        /// </summary>
        public void OnReceiveFailure(string error)
        {
            AmazonErrorString = error;
            overlaymode = OverlayMode.IternetError_TryAgainLaterSetUp;
        }

        /// <summary>
        /// Uploads the main-hero stream for the given level. A result of 0 counts as success, and
        /// any other value reports HeroPartyClient.ErrorCode through OnSendFailure.
        /// </summary>
        void SendToServer(string playerid, string displayname, int level, List<MemoryStream> bitstreamList, string ration)
        {

            int result = HeroPartyClient.PutIntoHeroPartyTable(playerid, displayname, level, bitstreamList, ref storeRangeKey, ration);
            if (result == 0)
            {
                Console.WriteLine("PARTY UPLOAD SUCCESS");
                OnSendSucceed();
            }
            else
            {
                Console.WriteLine("PARTY UPLOAD FAILURE");
                OnSendFailure(HeroPartyClient.ErrorCode);
            }
        }

        /// <summary>
        /// Same result handling as SendToServer, applied to the all-heroes streams and the
        /// template-index string.
        /// </summary>
        void SendToServerAllParties(string playerid, string displayname, List<MemoryStream> bitstreamList, string ration, string heroIndex)
        {
          
            int result = HeroPartyClient.PutAllHeroesIntoXTable(playerid, displayname, bitstreamList, ref storeRangeKey, ration, heroIndex);
            if (result == 0)
            {
                Console.WriteLine("PARTY UPLOAD SUCCESS");
                OnSendSucceed();
            }
            else
            {
                Console.WriteLine("PARTY UPLOAD FAILURE");
                OnSendFailure(HeroPartyClient.ErrorCode);
            }
        }

        string[] NAMES = { "Jacob", "Manson", "Ethan", "Noah", "William", "Liam", "Jayden",
                            "Sophia", "Emma", "Isabella", "Olivia", "Ava", "Michael", "Alex",
                            "Aiden", "Daniel", "Lily", "Sofia", "Charlotte", "Zoey", "Grace",
                            "Logan", "Jackson", "Chris", "David" };
        //############ RANGE READ FUNCTIONALITY ##################

        void ReceiveRandomEnemyFromServer(int level, Player localplayer)
        {
            // Result codes: 0 means found, 1 means error, and 2 means no party at this level. On 2
            // the loop retries one level lower, down to level 0 inclusive; for example, level 3
            // tries 3, 2, 1 and 0. When the last attempt also returns 2, a no-result failure is
            // reported.
            int result = 1;

            HeroPartyPackage h;
            int forceIndex;
            do
            {
                // The same range key from RetrieveRandomValue is passed at every level tried.
                h = HeroPartyClient.GetFromHeroPartyTable(level, storeRangeKey, ref result, localplayer, true);
                forceIndex = -1;

                if (result == 0)
                {
                    Console.WriteLine("Found player - " + h.displayname);
                    OnReceiveSucceed(h, forceIndex);
                    break;
                }
                if (result == 1)
                {
                    OnReceiveFailure(HeroPartyClient.ErrorCode);
                    break;
                }
            } while (level-- > 0);

            if (result == 2)
            {
                OnReceiveFailure("NO RESULT");
                Console.WriteLine("No valid opponents available!");
            }
        }


        /// <summary>
        /// Each stream's first int is the hero template index written by WriteHeroPartyToServer;
        /// only the matching stream is loaded into h, and its position, the hero's ration slot, is
        /// returned (-1 when none matches). Every stream is read and closed, so allStreams cannot be
        /// read again afterwards.
        /// </summary>
        int GetCorretHeroType(string version, int inCharacterIndex, List<MemoryStream> allStreams, Hero h)
        {
            int ind2 = 0;
            int slot = -1;
            foreach (MemoryStream ms in allStreams)
            {
                var gzip = new GZipStream(ms, CompressionMode.Decompress);
                using (var reader = new BinaryReader(gzip))
                {

                    int charaindex = 0;
                    BasicFunctions.Read(reader, ref charaindex);
                    // If several streams match, each match is loaded into h in turn; the last one
                    // is what h holds, and its position is returned.
                    if (charaindex == inCharacterIndex)
                    {
                        HandleDownloadedAllHeroPartyDataByVersion(version, reader, h);
                        slot = ind2;
                    }


                    reader.Close();
                    gzip.Close();
                    ms.Close();
                }
                ind2++;
            }
            return slot;
        }


        /// <summary>
        /// Compares the sender's version with Game1.MultiPlayerVersionNumber. A newer remote
        /// version triggers the forced-update check and leaves h unloaded. An equal or older
        /// version loads h from the reader, which has already read the leading template index.
        /// </summary>
        void HandleDownloadedAllHeroPartyDataByVersion(string version, BinaryReader br, Hero h)
        {
            // Parsing uses the invariant culture, so a dot is the decimal separator on every
            // locale; a non-numeric string throws FormatException.
            float version_num = Convert.ToSingle(version, CultureInfo.InvariantCulture);
            Console.WriteLine("VERSION CHECK: " + Convert.ToSingle(version, CultureInfo.InvariantCulture));
            if (version_num > Game1.MultiPlayerVersionNumber)
            {
                //tell user to updatevarsion number.
                version_number_force_update.CheckVersionNumberFromRemoteData(Convert.ToSingle(version, CultureInfo.InvariantCulture));
            }
            else
            {
                h.LoadServer(br); //this version num is the correct one. therefore restore that players versioon number from the raw data.
            }
        }

        /// <summary>
        /// Applies the same version gate to a main stream. Its leading value is read into
        /// PVP_GameManager.OpponentTrophyDice before the hero data, and a newer remote version
        /// leaves the stream unread.
        /// </summary>
        void HandleDownloadedHeroPartyDataByVersion(string version, MemoryStream ms, Hero h)
        {
            float set_version = Convert.ToSingle(version, CultureInfo.InvariantCulture);
            if (set_version > Game1.MultiPlayerVersionNumber)
            {
                //tell user to updatevarsion number.
                version_number_force_update.CheckVersionNumberFromRemoteData(set_version);
            }
            else
            {
                var gzip = new GZipStream(ms, CompressionMode.Decompress);
                using (var reader = new BinaryReader(gzip))
                {
                    BasicFunctions.Read(reader, ref PVP_GameManager.OpponentTrophyDice);
                    h.LoadServer(reader);
                }
            }
        }

    }


}
