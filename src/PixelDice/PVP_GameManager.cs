/*
 * Holds the shared static state for a player-versus-player match and starts the network work
 * around it: reading the hero index, fetching a chosen opponent and its private trophy dice,
 * exchanging battle records, and reading or writing trophy dice. Each network call runs on a
 * started Task and reports back by setting static flags or calling handler methods, so UI code
 * polls fields such as RecievingHeroFromServer, NewHeroHasBeenSet and
 * RecievingBattleRecordsFromServer instead of awaiting results. After a battle,
 * GetDiceTrophyDiceFromEnemy settles the local trophy dice count and uploads party and dice data,
 * and LocalPlayerRoundCompleted writes a battle record into the opponent's table. PrepareHeroes
 * and SetUpOpponentSmartObjectsForPVP build the hero and opponent arrays used in combat.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spring.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelDice.Database;
using PixelDice.PVP_Criticals;
using PixelDice.PVP_Mode;
using PixelDice.PVP_Mode.PVPReults;

namespace PixelDice
{
    static class PVP_GameManager
    {
        internal static bool PVPGameComplete=false;

        internal static int EnemyRationCount = 0;

        internal static bool RecievingSpecificEnemyFromServer = false;
        internal static bool SpecificEnemyFromServerHasBeenSet=false;
        internal static bool RecievingHeroFromServer = false;

        internal static bool RecievingBattleRecordsFromServer = false;

        internal static bool NewHeroHasBeenSet = false;

        public static string OpponentID = "";

        public static string OpponentDisplayName = "";

        public static Server_HeroParty serverheroparty = new Server_HeroParty();

        public static bool InternetConnetionActive=true;

        /// <summary>
        /// Written by the Task started in SetUpPVP, so it may still hold its old value right after
        /// that call returns.
        /// </summary>
        public static int CurrentHeroIndex = 0;

        internal static bool PlayerDiceDataIsInvalid=false;

        internal static bool OpponentDIceDataIsInvalid=false;

        internal static bool OppoenentShieldActive;
        internal static bool WaitingForTrophyDiceDownload;
        internal static bool TrophyDiceDownloaded;

        /// <summary>
        /// Starts a background read of the current hero index. Unless a hero is already set or
        /// still being received, it also saves the player to slot 0 and loads the local battle
        /// records; the save does not wait for the hero index read.
        /// </summary>
        public static void SetUpPVP(Hero activehero, Player localplayer)
        {
            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
                () =>
                {
                    Database.PlayerDataClient.ReadCurrentHeroIndex(SignInController.mInstance.GetPlayerID(), ref CurrentHeroIndex);
                    int Error = 0;
                }
                );
            Thread.Start();

            if (!NewHeroHasBeenSet && !RecievingHeroFromServer)
            {   
                SaveLoad.SaveThisPlayer(localplayer, 0);
                PixelDice.PVP_Mode.PVPBattleRecord_Manager.LoadlocalbattleRecords(localplayer);
            }
        }

        internal static void UploadLocalParty(Player localplayer, int SelectedLocalPlayerID)
        {

            PixelDice.PVP_Mode.PVP_NetworkEvents.UploadPartyToServerOnPressingBeginCombat(localplayer, SelectedLocalPlayerID);

        }

        internal static void RetrieveRandomEnemy(int HeroLevel, Player localplayer, int SelectedLocalPlayerID)
        {
            serverheroparty.MakePartyFromStream(HeroLevel, localplayer, SelectedLocalPlayerID);
        }

        /// <summary>
        /// Fetches one opponent party by ID and hero index on a worker Task.
        /// RecievingSpecificEnemyFromServer stays true across the follow-up trophy dice read and is
        /// cleared by whichever path ends the chain. The follow-up read uses the static OpponentID
        /// rather than Opponent_UID, so the two should name the same player.
        /// </summary>
        internal static void RetrieveSpecificEnemy(string Opponent_UID, int Opponent_heroIndex, Player localplayer)
        {

            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
                () =>
                {
                    int Error = 0;

                    // These flags are set inside the Task, so a poll made immediately after the
                    // call can still see the previous values.
                    RecievingSpecificEnemyFromServer = true;
                    SpecificEnemyFromServerHasBeenSet = false;
                    int extralength = 0;

                    HeroPartyPackage hpp = HeroPartyClient.GetFromHeroPartyTableByIDAndHeroIndex(Opponent_UID, Opponent_heroIndex, ref Error, ref extralength);
                    if (Error == 0)
                    {
                        // The opponent trophy dice read is started on its own Task before the
                        // party is handed to serverheroparty, so the two run concurrently.
                        OnRetrieveSpecificEnemySucceeded();
                        serverheroparty.OnReceiveSucceed(hpp, extralength);
                    }
                    else if (Error == (int)PlatformState.HTTP_ERRORS.NO_RECORDS_FOUND)
                    {
                        // NO_RECORDS_FOUND means no party exists for that ID and hero index, so
                        // the battle record manager purges that revenge opponent before the wait
                        // flag is cleared.
                        PixelDice.PVP_Mode.PVPBattleRecord_Manager.PurgeRevengeBattleOpponentThatIsNoLongerInDataBase(localplayer);
                        OnRetrieveSpecificEnemyFailed();
                    }
                    else
                    {
                        // Any other error clears the wait flag and passes
                        // HeroPartyClient.ErrorCode, not the local Error value, to the party.
                        OnRetrieveSpecificEnemyFailed();
                        serverheroparty.OnReceiveFailure(HeroPartyClient.ErrorCode);
                    }
                    return;
                }
                );
            Thread.Start();
        }

        static void OnRetrieveSpecificEnemySucceeded()
        {
            ReadOponentsPrivateTrophyDiceFromServer();
        }

        static void OnRetrieveSpecificEnemyFailed()
        {
            System.Console.WriteLine("Unable to find specific enemy.");
            RecievingSpecificEnemyFromServer = false;
        }

        /// <summary>
        /// Builds the record as the opponent will see it: the local player's ID, name and hero fill
        /// the record's opponent fields, and heroIndex is the opponent's own hero. The serialized
        /// stream is written on a worker Task into the table entry keyed by opponentID.
        /// </summary>
        public static void WriteBattleRecordIntoOpponentSlot(string opponentID, string myID,string myDisplayName, byte myHeroIndex, int trophyDiceStolen, byte heroIndex, bool lostBool, byte[] secondaryColor,byte[] tertiaryColor, byte skin, byte revengeCount)
        {
            
            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
                () =>
                {
                    PVPBattleRecord pvpbr = new PVPBattleRecord();
                    pvpbr.opponentID = myID;
                    pvpbr.opponentDisplayName = myDisplayName;
                    pvpbr.opponentHeroIndex = myHeroIndex;
                    pvpbr.trophyDiceStolen = trophyDiceStolen;
                    pvpbr.heroIndex = heroIndex;
                    pvpbr.hasLocalHeroLost = lostBool;
                    pvpbr.secondaryColor = secondaryColor;
                    pvpbr.tertiaryColor = tertiaryColor;
                    pvpbr.skin = skin;

                    MemoryStream childData = pvpbr.ToMemoryStream();

                    PlayerDataClient.WriteBattleEntryToTable(opponentID, childData);
                })
                ;
            Thread.Start();
            
        }

        /// <summary>
        /// Downloads every battle entry stored under the signed-in player's ID. The ID is read and
        /// the wait flag is set on the calling thread before the Task starts, so polling can begin
        /// at once.
        /// </summary>
        public static void RetrieveBattleRecord(Player localplayer)
        {
              RecievingBattleRecordsFromServer = true;
              String id = SignInController.mInstance.GetPlayerID();
            System.Threading.Tasks.Task thread = new System.Threading.Tasks.Task
                (      
                      () =>
                      {
                          string ReadString = ""; 
                          List<MemoryStream> msV = new List<MemoryStream>();
                          int Error = PlayerDataClient.GetBattleEntryFromTable(id, ref msV, ref ReadString);

                          // This assigns the static battlerecords field, not a local, so the list
                          // is replaced even when the request fails and is left empty in that
                          // case.
                          battlerecords = new List<PVPBattleRecord>();

                          if (Error == (int)PlatformState.HTTP_ERRORS.SUCCESSFUL)
                         {
                              for (int i = 0; i < msV.Count; i++)  
                             {
                                  battlerecords.Add(new PVPBattleRecord());

                                  // Every stream is parsed with the same ReadString returned by
                                  // the request, and record i comes from stream i. An empty
                                  // successful response gives an empty list and still reaches
                                  // OnBattleRecordReceived.
                                  battlerecords[i].FromMemoryStream(msV[i], ReadString);
                              }

                              OnBattleRecordReceived(battlerecords, localplayer);
                         }
                         else
                         {
                              OnBattleRecordFailure();
                         }
                     }
                )
                ;
            thread.Start();
          
        }

        /// <summary>
        /// Deletes the signed-in player's battle entries from the server on a worker Task, with no
        /// result reported back.
        /// </summary>
        public static void ClearBattleRecord()
        {
            String id = SignInController.mInstance.GetPlayerID();
            System.Threading.Tasks.Task thread = new System.Threading.Tasks.Task
                (
                      () =>
                      {
                          PlayerDataClient.ClearBattleEntryFromTable(id);
                    }
                )
                ;
            thread.Start();

        }

        /// <summary>
        /// Clears the wait flag, merges the downloaded records into localplayer's list, and then
        /// removes the fetched entries from the server.
        /// </summary>
        public static void OnBattleRecordReceived(List<PVPBattleRecord> battlerecords, Player localplayer)
        {
            RecievingBattleRecordsFromServer = false;
            PixelDice.PVP_Mode.PVPBattleRecord_Manager.AddNewBattleRecordsToList(localplayer);
            ClearBattleRecord();
        }

        public static void OnBattleRecordFailure()
        {
            RecievingBattleRecordsFromServer = false;
        }


        internal static PixelDice.Database.PlayerDataClient.MultiPlayerDiceStruct OpponentDataDice;

        public static Hero PVPOpponentHero;

        /// <summary>
        /// These are the stakes for the current battle: OponentVulnerableDice plus
        /// PVP_BonusDIceStakeIfOpponentTooLow is what GetDiceTrophyDiceFromEnemy adds to the local
        /// count.
        /// </summary>
        internal static int OponentVulnerableDice=0;
        internal static int InsuranceDogBlockedDueToHigherDiceValue=0;
        internal static int InsuranceDogDiceCountForRevengeBattle=0;
        internal static int NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly = 0;
        internal static int FrozenDice=0;
        internal static int PVP_BonusDIceStakeIfOpponentTooLow=0;
        internal static int PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue=0;
        internal static int PVP_OponentManager_DiceWinBlockedDueToFrozenDice=0;

        internal static int OponentNewFrozenDice=0;

        internal static int OpponentHoursSinceBattle=0;
        internal static int OpponentTrophyDice=0;
        internal static int OpponentTrophyDiceForDrawingOnly=0;

        internal static int TrophyDiceStolenFromOpponentByLocalPlayerInThelastRound = 0;

        internal static bool TrophyDIceEarnedRatherThanTaken = false;

        internal static List<PixelDice.PVP_Mode.PVPBattleRecord> battlerecords;

        static float ScreenTimer = 0.0f;

        //Trophy dice updating
        internal static int LocalPlayer_OriginalPrivateTrophyDiceBeforeRemoteBattles = 0;
        internal static int Opponent_OriginalPrivateTrophyDiceBeforeRemoteBattles = 0;
        internal static bool RetrieveingPrivatePlayerTrophyDiceCountFromServer=false;
        internal static bool RetrieveingPrivateOpponentTrophyDiceCountFromServer = false;
        internal static bool RetrieivingOpponentTrophyDiceFromServer=false;

        /// <summary>
        /// Reads the signed-in player's private trophy dice into
        /// LocalPlayer_OriginalPrivateTrophyDiceBeforeRemoteBattles; the wait flag is raised on the
        /// calling thread before the Task starts.
        /// </summary>
        public static void ReadOriginalPrivateTrophyDiceFromServer()
        {
            RetrieveingPrivatePlayerTrophyDiceCountFromServer = true;

            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
                () =>
                {
                    // The ref parameter writes straight into the static field on the worker
                    // thread, so readers should wait until
                    // RetrieveingPrivatePlayerTrophyDiceCountFromServer drops to false.
                    int Error = PlayerDataClient.ReadPrivateTrophyDiceFromServer(SignInController.mInstance.GetPlayerID(), ref LocalPlayer_OriginalPrivateTrophyDiceBeforeRemoteBattles);

                    if (Error == (int)PlatformState.HTTP_ERRORS.SUCCESSFUL)
                    {
                        // Success goes through the shared handler with the local ID, which selects
                        // its local-player branch.
                        OnReadingPrivateTrophyDiceSucceeded(SignInController.mInstance.GetPlayerID());
                    }
                    else
                    {
                        System.Console.WriteLine("failed to read personal trophy dice");
                    }
                    return;
                }
                );
            Thread.Start();
        }

        /// <summary>
        /// On failure the wait flags set here and the specific-enemy wait are cleared, while
        /// NewHeroHasBeenSet stays false.
        /// </summary>
        public static void ReadOponentsPrivateTrophyDiceFromServer()
        {
            // These three flags are set on the calling thread, so from this point callers see a
            // hero download in progress.
            RetrieveingPrivateOpponentTrophyDiceCountFromServer = true;
            RecievingHeroFromServer = true;
            NewHeroHasBeenSet = false;

            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
               () =>
               {
                   // The opponent is identified by the static OpponentID, and the count lands in
                   // Opponent_OriginalPrivateTrophyDiceBeforeRemoteBattles.
                   int Error = PlayerDataClient.ReadPrivateTrophyDiceFromServer(OpponentID, ref Opponent_OriginalPrivateTrophyDiceBeforeRemoteBattles);

                   if (Error == (int)PlatformState.HTTP_ERRORS.SUCCESSFUL)
                   {
                       OnReadingPrivateTrophyDiceSucceeded(OpponentID);
                   }
                   else
                   {
                       System.Console.WriteLine("failed to read opponent trophy dice");
                       RetrieveingPrivateOpponentTrophyDiceCountFromServer = false;
                       RecievingSpecificEnemyFromServer = false;
                       RecievingHeroFromServer = false;
                   }

               }
               );

            Thread.Start();
        }


        /// <summary>
        /// Decides which read finished by comparing playerid with the signed-in ID, so an opponent
        /// ID equal to the local one takes the local branch. Both branches end by clearing
        /// RecievingHeroFromServer and setting NewHeroHasBeenSet, including after a local-only
        /// read.
        /// </summary>
        static void OnReadingPrivateTrophyDiceSucceeded(string playerid)
        {
            if(playerid==SignInController.mInstance.GetPlayerID())
            {
                RetrieveingPrivatePlayerTrophyDiceCountFromServer = false;
                // The player wait flag is cleared first, so the check's early return for an
                // in-progress read is not taken.
                CheckTrophyDiceForOverSteal();
            }
            else
            {
                  RetrieveingPrivateOpponentTrophyDiceCountFromServer = false;

                RecievingSpecificEnemyFromServer = false;
                // This is the only place SpecificEnemyFromServerHasBeenSet becomes true.
                SpecificEnemyFromServerHasBeenSet = true;
            }
            RecievingHeroFromServer = false;
            NewHeroHasBeenSet = true;
        }

        public static void CheckTrophyDiceForOverSteal()
        {
            if (RetrieveingPrivatePlayerTrophyDiceCountFromServer)
            {
                return;
            }
        }


        internal static int PlayerNewFrozenDice=0;
        internal static int PlayerHoursSinceLastBattle=0;
        internal static int PlayerVulnerableDice=0;
        internal static int PlayerOldFrozenDiceForFreezingScreen=0;
        internal static int PlayerDiceLeftAfterFrozenUnfilteredRawValue =0;
        internal static int PlayerVulnerableBonusDiceForEnemy_ForRevenge = 0;

        internal static bool ShowUpdatedFreezingMode = false;

        internal static int PlayerTrophyDiceAtStartOfLastBattle=0;

        internal static int OpponentOriginalTrophyDice=0;
        internal static int OpponentOriginalFrozenDice=0;
        internal static int OpponentNewTrophyDice=0;
        internal static int OpponentNewFrozenDice=0;
        internal static int OpponentHoursSinceLastBattle=0;

        /// <summary>
        /// Builds the opponent's combat array: slot 0 is PVPOpponentHero, and the following slots
        /// hold each assigned pet monster in assignment order, skipping negative entries. For
        /// example, assignments {2, -1, 0} give a length of 3: the hero, PetMonsters[2].petmonster,
        /// then PetMonsters[0].petmonster.
        /// </summary>
        public static void SetUpOpponentSmartObjectsForPVP(ref SmartObject[] monsters)
        {
            PVPOpponentHero.battledata.characterhealthbar.FullHealthValue = PVPOpponentHero.battledata.MaxHealth;
            PVPOpponentHero.battledata.characterhealthbar.SetHealthBarToFull();

            int Length = 1;

            for (int i = 0; i < PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    Length++;
                }
            }

            monsters = new SmartObject[Length];
            monsters[0] = PVPOpponentHero;
            int Counter = 1;

            for (int i = 0; i < PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {

                    monsters[Counter] = PVPOpponentHero.PetMonsters[PVPOpponentHero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster;
                    Counter++;



                }
            }

            // Each Hero entry in the array is marked as an opponent; other SmartObject entries are
            // not touched by this loop.
            for (int a = 0; a < monsters.Length; a++)
            {
                if (monsters[a] is Hero)
                {((Hero)monsters[a]).SetAsOpponent(); }

            }

            monsters[0].PokeSpawningActive = false;

            for (int a = 0; a < monsters.Length; a++)
            {
                for (int b = 0; b < monsters[a].battledata.itemsheld.items.Length; b++)
                {
                    monsters[a].battledata.itemsheld.items[b].SetItemPositionsForeSlots(b, false);
                }

                // ResetForGame runs once per monster, after its held items are placed.
                monsters[a].ResetForGame();
            }
        }

        public static void HeroRetrievalSucceeded()
        {


        }

        /// <summary>
        /// Settles the local trophy dice after a PVP battle and returns whether the level was won,
        /// judged by Game1.LevelFailed. The count changes on the calling thread, while all uploads
        /// run on a Task started at the end, so the method returns before they finish.
        /// </summary>
        internal static bool GetDiceTrophyDiceFromEnemy(Player localplayer, int SelectedLocalPlayerID)
        {
            bool levelWon=false;
            TrophyDIceEarnedRatherThanTaken=false;
            TrophyDiceStolenFromOpponentByLocalPlayerInThelastRound=0;


            if(!Game1.LevelFailed)
            {
                PixelDice.PVP_Mode.PVP_ELOSystem.GetDiceFromLocalWin();

                // Revenge win values are applied only when the battle is a revenge battle and
                // CritcalsEarned has reached CriticalTarget.
                if ((PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle) && (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget))
                {
                    PVP_Calculator.GetRevengeBattleValuesForWin();
                }

                levelWon=true;
            }
            else
            {
                PixelDice.PVP_Mode.PVP_ELOSystem.GetTrophyDiceFromLocalLoss();
                Player.TrophyDiceCount = Player.TrophyDiceCount - PlayerVulnerableDice;//because we alread added it to this, so it would have created a duplicate addition
                SignInController.PlayerDiceData.PrivateDice = SignInController.PlayerDiceData.PrivateDice - PlayerVulnerableDice;
            }

            // The all-time stat credits opponent dice whenever any are staked from the opponent
            // side. Otherwise the local player's vulnerable dice are counted as stolen from the
            // local player, on a win as well as a loss.
            if(OponentVulnerableDice+PVP_BonusDIceStakeIfOpponentTooLow>0)
            {
                Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers+=OponentVulnerableDice+PVP_BonusDIceStakeIfOpponentTooLow;
            }
            else
            {
                Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer += PlayerVulnerableDice;
            }

            // The opponent stake is added on both outcomes, and the result is clamped at 0. For
            // example, if the count is 10 before the loss subtraction, with PlayerVulnerableDice 3
            // and a zero stake, it ends at 7; with PlayerVulnerableDice 12 it would reach -2 and
            // clamp to 0.
            Player.TrophyDiceCount = Player.TrophyDiceCount + OponentVulnerableDice + PVP_BonusDIceStakeIfOpponentTooLow;
            Player.TrophyDiceCount=Math.Max(Player.TrophyDiceCount, 0);
            SignInController.PlayerDiceData.TrophyDice = Player.TrophyDiceCount;

            // PrivateDice is set equal to the clamped count, replacing the earlier loss adjustment
            // to it.
            SignInController.PlayerDiceData.PrivateDice = Player.TrophyDiceCount;

            PlayerHoursSinceLastBattle = 0;

            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
                () =>
                {

                    // Inside the Task the calls run in order: UploadHeroPartyOnFinishingBattle,
                    // SetUpPlayerDiceDataForUploadAfterBattle, WriteMultiPlayerDiceStruct with
                    // PlayerDiceData, SubmitLeaderboardScore, SetUpOpponentDataAfterBattle, then
                    // UploadOpponentDataToServer. That last call gets +PlayerVulnerableDice on a
                    // loss and -OponentVulnerableDice on a win, with Game1.LevelFailed read again
                    // when the Task runs.
                    PixelDice.PVP_Mode.PVP_NetworkEvents.UploadHeroPartyOnFinishingBattle(localplayer, SelectedLocalPlayerID);
                    GameBalancing_PVPDiceVallidator.SetUpPlayerDiceDataForUploadAfterBattle(localplayer);

                    PixelDice.PVP_Mode.PVP_NetworkEvents.WriteMultiPlayerDiceStruct(SignInController.mInstance.GetPlayerID(), SignInController.PlayerDiceData);//This contains the stream of dice related data 
                    PixelDice.PVP_Mode.PVP_NetworkEvents.SubmitLeaderboardScore();

                    GameBalancing_PVPDiceVallidator.SetUpOpponentDataAfterBattle(localplayer);
                    if (Game1.LevelFailed)
                    {
                        PixelDice.PVP_Mode.PVP_NetworkEvents.UploadOpponentDataToServer(PlayerVulnerableDice);

                    }
                    else
                    {
                        PixelDice.PVP_Mode.PVP_NetworkEvents.UploadOpponentDataToServer(-OponentVulnerableDice);
                    }

                }
                );
            Thread.Start();
            return levelWon;
        }

        /// <summary>
        /// Flushes old battle records, then writes this round into the opponent's record slot. When
        /// serverheroparty reports a selected-opponent ration count of 0, PushOpponentToNewTime is
        /// called with HoursPerDefrostCycle.
        /// </summary>
        internal static void LocalPlayerRoundCompleted(bool LocalPlayerLostToRemotPVPOpponent, Hero heroWhoJustFinishedBattle, Player localplayer)
        {
            PixelDice.PVP_Mode.PVPBattleRecord_Manager.FlushBattleRecords_removenonrevenge_andRevengeBattlesPastTheirDate(localplayer);
            int trophydicelost=0;
            // The dice lost recorded for the opponent are OponentVulnerableDice plus
            // PlayerVulnerableBonusDiceForEnemy_ForRevenge; for example, 4 + 2 gives 6.
            trophydicelost=OponentVulnerableDice+PlayerVulnerableBonusDiceForEnemy_ForRevenge;
            
            // lostBool is the negation of the local loss because the record describes the
            // opponent's hero. Colour components in 0..1 are scaled to bytes by multiplying by 255
            // and truncating, so 0.5 becomes 127.
            WriteBattleRecordIntoOpponentSlot(OpponentID, SignInController.mInstance.GetPlayerID(), SignInController.mInstance.GetDisplayName() ,(byte)heroWhoJustFinishedBattle.TemplateCharacterArrayIndexID, trophydicelost, (byte)PVPOpponentHero.TemplateCharacterArrayIndexID, !(LocalPlayerLostToRemotPVPOpponent), new byte[3] { (byte)(heroWhoJustFinishedBattle.battledata.SecondaryColour.X * 255), (byte)(heroWhoJustFinishedBattle.battledata.SecondaryColour.Y * 255), (byte)(heroWhoJustFinishedBattle.battledata.SecondaryColour.Z * 255) }, new byte[3] { (byte)(heroWhoJustFinishedBattle.TertiaryColour.X * 255), (byte)(heroWhoJustFinishedBattle.TertiaryColour.Y * 255), (byte)(heroWhoJustFinishedBattle.TertiaryColour.Z * 255) }, heroWhoJustFinishedBattle.skin_Appearance,(byte)PVPBattleRecord_Manager.RevengeCounter);

            if (serverheroparty.GetSelectedOpponentRationCount()==0)
            {
                PVP_NetworkEvents.PushOpponentToNewTime(GameBalancing_PVPDiceVallidator.HoursPerDefrostCycle, localplayer);
            }

        }

        /// <summary>
        /// Returns, in order, the unlocked heroes whose index is below Game1.TotalNumberOfHeroes,
        /// and resets each one's rations. A random draw in [0, n), with n from
        /// PVP_ELOSystem.GetHeroesUnlocked, picks which eligible hero gets ResetRations(false). The
        /// counter only decrements from a non-negative start, so at most one hero gets false and
        /// all others get true.
        /// </summary>
        public static Hero[] PrepareHeroes(Player localplayer)
        {
            int length=0;
            for (int i = 0; i<localplayer.heroes.Length; i++)
            {
                if(localplayer.heroes[i].IsUnlocked && (i<Game1.TotalNumberOfHeroes))
                {length++;}
            }

            Hero[] heroset=new Hero[length];

            length=0;
            int TryForStreak=PixelDice.PVP_Mode.PVP_ELOSystem.GetHeroesUnlocked(localplayer);

            // For example, with n = 3 and a draw of 1: the first eligible hero gets true (counter
            // 1 to 0), the second gets false (0 to -1), and the third gets true. If n is 0,
            // Next(0, 0) returns 0 and the first eligible hero gets false.
            TryForStreak=Game1.Rnd.Next(0,TryForStreak);

            for (int i = 0; i<localplayer.heroes.Length; i++)
            {
              if(localplayer.heroes[i].IsUnlocked && (i<Game1.TotalNumberOfHeroes))
              {
                  if(TryForStreak==0)
                  {
                      localplayer.heroes[i].ResetRations(false);
                  }
                  else
                  {
                      localplayer.heroes[i].ResetRations(true);
                  }
                  heroset[length]=localplayer.heroes[i];
                 length++;
                  TryForStreak--;
                }
            }
            return heroset;
        }


        /// <summary>
        /// Configures the PVP submenu buttons by position. Without internet, the first two show the
        /// error text and flash with no result, and the rest are disabled. Online, the first starts
        /// hunting grounds mode and the second uploads the party; buttons after the second are left
        /// unchanged.
        /// </summary>
        public static void SetUpPVPLevelSelect(float DeltaTime, List<FramedButton> SubmenuButtons)
        {
            int i = 0;

            if (!PlatformState.InternetIsAvailable)
            {
                foreach (var element in SubmenuButtons)
                {
                    if (i <= 1)
                    {
                        element.SetToError();
                        if (!element.FlashingText)
                        { element.FlashingText = true; }
                        element.SetButtonText(true, SEngine.Localization.Localization.GetText(1064), SEngine.Localization.Localization.GetText(1065));
                        element.buttonresult = ButtonResult.None;
                    }
                    else
                    {
                        element.SetDisabled();
                        element.buttonresult = ButtonResult.None;
                    }
                    i++;
                }
            }
            else
            {
                foreach (var element in SubmenuButtons)
                {
                    if (i == 0)
                    {
                        element.SetButtonText(true, SEngine.Localization.Localization.GetText(1074), SEngine.Localization.Localization.GetText(1075));
                        element.buttonresult = ButtonResult.StartHuntingGroundsMode;
                        element.SetEnabled();
                        if (!element.FlashingText)
                        { element.FlashingText = true; }
                    }
                    else if (i == 1)
                    {
                        // The second button flashes its first-time text only when it was disabled
                        // or named "NULL". Otherwise it is enabled with steady alternate text.
                        // Either way it triggers UploadParty.
                        if (!element.enabled || element.ButtonName=="NULL")
                        {
                            if (!element.FlashingText)
                            { element.FlashingText = true; }
                            element.SetEnabled();
                            element.SetButtonText(true, SEngine.Localization.Localization.GetText(1076), SEngine.Localization.Localization.GetText(1077));
                            element.buttonresult = ButtonResult.UploadParty;
                        }
                        else
                        {
                            element.FlashingText = false;
                            element.SetEnabled();
                            element.SetButtonText(true, SEngine.Localization.Localization.GetText(1078), SEngine.Localization.Localization.GetText(1079));
                            element.buttonresult = ButtonResult.UploadParty;
                        }

                    }

                    i++;
                }
            }
        }


        /// <summary>
        /// Writes the count on a Task; success and failure reach PVP_NetworkEventScheduler through
        /// the handlers below, keyed by playerid.
        /// </summary>
        public static void SendTrophyDiceToServer(string playerid, int trophydiceCount)
        {
            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
                () =>
                {
                    int Error = PlayerDataClient.WriteTrophyDiceToServer(playerid, trophydiceCount);
                    if (Error == (int)PlatformState.HTTP_ERRORS.SUCCESSFUL)
                    {
                        OnSendingTrophyDiceSucceeded(playerid);
                    }
                    else
                    {
                        OnSendingTrophyDiceFailed(playerid);

                    }
                }
                );
            Thread.Start();

        }

        /// <summary>
        /// Reads a player's trophy dice count on a Task. The value reaches
        /// PVP_NetworkEventScheduler only on success, and a failure is reported as a download
        /// error.
        /// </summary>
        public static void GetTrophyDiceFromServer(string playerid)
        {
            System.Threading.Tasks.Task Thread = new System.Threading.Tasks.Task(
                () =>
                {
                    int trophydice = 0;
                    int Error = PlayerDataClient.ReadTrophyDiceFromServer(playerid, ref trophydice);
                    if (Error == (int)PlatformState.HTTP_ERRORS.SUCCESSFUL)
                    {
                        OnReadingTrophyDiceSucceeded(trophydice, playerid);
                    }
                    else
                    {
                        OnReadingTrophyDiceFailed(playerid);
                        
                    }
                }
                );
            Thread.Start();
        }

        #region Event Handlers
        static void OnSendingTrophyDiceSucceeded(string playerid)
        {
            System.Console.WriteLine("Trophy Dice sent");
            PVP_NetworkEventScheduler.TrophyDiceUploaded(playerid);
  
        }

        /// <summary>
        /// A failed upload is reported through TrophyDiceDownloadError, the same scheduler call
        /// used for a failed read.
        /// </summary>
        static void OnSendingTrophyDiceFailed(string playerid)
        {
            System.Console.WriteLine("Error: Unable to send Trophy Dice");
            PVP_NetworkEventScheduler.TrophyDiceDownloadError(playerid);

        }
        static void OnReadingTrophyDiceSucceeded(int trophyDiceCount, string playerid)
        {
            System.Console.WriteLine("Trophy Dice retrieved: " +  trophyDiceCount + " from " + playerid);
            PVP_NetworkEventScheduler.TrophyDIceCountDownloadedFromServer(trophyDiceCount, playerid);
        }

        static void OnReadingTrophyDiceFailed(string playerid)
        {
            System.Console.WriteLine("Unable to retrieve Trophy Dice for " + playerid);
            PVP_NetworkEventScheduler.TrophyDiceDownloadError(playerid);
        }

        #endregion
    }
}
