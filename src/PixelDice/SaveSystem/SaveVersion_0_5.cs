/*
 * Restores a player's progress from a binary save through a BinaryReader supplied by the caller,
 * reading integers, doubles, bytes, booleans and length-prefixed strings in a fixed sequence. It
 * starts with a save timestamp and sign-in data, where the calledFromCloudSave flag decides
 * whether the stored sign-in type is applied and whether the IDs also go to the SetOri setters. It
 * then reads quests, inventory, Player statistics, the local player's fields, and each hero with
 * its pet monsters. It finishes with level progress, coins and volumes, and ends by handing the
 * same reader to SaveRevengeBattles. Each value's position depends on every read before it, so the
 * sequence must match the writer exactly.
 */
using System;
using System.Linq;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using System.IO;
using PixelDice.Quests;

namespace PixelDice.SaveSystem
{
    /// <summary>
    /// Has only a static loader; results go into the passed Player, Player statics, QuestManager,
    /// SignInController and Game1.
    /// </summary>
    class SaveVersion_0_5
    {
        /// <summary>
        /// The reader is neither created nor disposed here, so the caller owns the stream and must
        /// position it at the timestamp. Each read advances by a fixed size, or for strings by a
        /// length prefix plus the text, so changing the order or type of any read misaligns
        /// everything after it. A stream that ends early throws EndOfStreamException, and fields
        /// already assigned keep their new values.
        /// </summary>
        public static void LoadVersion_0_5(Player localplayer, BinaryReader reader,bool calledFromCloudSave = false)
        {
            long timeStamp = reader.ReadInt64();
            // FromBinary turns the stored 64-bit value back into a DateTime, keeping its Kind.
            Game1.SaveTimeStamp = DateTime.FromBinary(timeStamp);
            Player.IsLoggedInToGameCenterAndSollenex = reader.ReadBoolean();
            // The sign-in type string is consumed on both paths so the stream stays aligned; only
            // the non-cloud path passes it to SignInController.
            if (!calledFromCloudSave)
                SignInController.mInstance.LoadSignInType(reader.ReadString());
            else
                reader.ReadString(); //dont load this as its stored on device

            if (calledFromCloudSave)
            {
                #region set the ids of this to be the ids currently signed in
                /* doing this will forcibly reassign the ids without loading from file */
                string currentid, currentdisplayname, currentsecondaryid, currentsecondarydisplayname;

                // The four strings come in the same order as on the normal path: ID, display name,
                // secondary ID, secondary display name.
                currentid = reader.ReadString();
                currentdisplayname = reader.ReadString();
                currentsecondaryid = reader.ReadString();
                currentsecondarydisplayname = reader.ReadString();

                // On the cloud path each value goes both to the matching SetOri setter and to the
                // matching Load method.
                SignInController.mInstance.SetOriPlayerID(currentid);
                SignInController.mInstance.SetOriDisplayName(currentdisplayname);
                SignInController.mInstance.SetOriSecondaryPlayerID(currentsecondaryid);
                SignInController.mInstance.SetOriSecondaryDisplayName(currentsecondarydisplayname);

                SignInController.mInstance.LoadPlayerID(currentid);
                SignInController.mInstance.LoadDisplayName(currentdisplayname);
                SignInController.mInstance.LoadSecondaryID(currentsecondaryid);
                SignInController.mInstance.LoadSecondaryDisplayName(currentsecondarydisplayname);
                #endregion
            }
            else
            {
                #region normal code set up
                SignInController.mInstance.LoadPlayerID(reader.ReadString());
                SignInController.mInstance.LoadDisplayName(reader.ReadString());
                SignInController.mInstance.LoadSecondaryID(reader.ReadString());
                SignInController.mInstance.LoadSecondaryDisplayName(reader.ReadString());
                #endregion
            }
            // Read on both paths, right after the four sign-in strings.
            Player.Metrics_UID = reader.ReadString();

            // Three quests, each stored as four Int32 values in the order level, progress, target
            // and objective type.
            QuestManager.Quest1_Level = reader.ReadInt32();
            QuestManager.Quest1_ObjectiveProgressValue = reader.ReadInt32();
            QuestManager.Quest1_ObjectiveTargetValue = reader.ReadInt32();
            QuestManager.Quest1_ObjectiveType = reader.ReadInt32();

            QuestManager.Quest2_Level  = reader.ReadInt32();
            QuestManager.Quest2_ObjectiveProgressValue = reader.ReadInt32();
            QuestManager.Quest2_ObjectiveTargetValue = reader.ReadInt32();
            QuestManager.Quest2_ObjectiveType = reader.ReadInt32();

            QuestManager.Quest3_Level  = reader.ReadInt32();
            QuestManager.Quest3_ObjectiveProgressValue = reader.ReadInt32();
            QuestManager.Quest3_ObjectiveTargetValue = reader.ReadInt32();
            QuestManager.Quest3_ObjectiveType = reader.ReadInt32();

            DailyDungeon.DailyDungeonString = reader.ReadString();

            localplayer.UncutDiceCount = reader.ReadInt32();

            // Entry counts come from the current array lengths, not from the file, so these arrays
            // must be sized as they were when the file was written.
            for (int d = 0; d < localplayer.MonstersSeenOrCaptured.Length; d++)
            {
                localplayer.MonstersSeenOrCaptured[d] = reader.ReadInt32();
            }
            localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32();
            // Each boolean takes one byte in the stream.
            Player.AchievementReached_TrainMonsterToLevel30 = reader.ReadBoolean();
            Player.ShopItems_PheonixUp_UpgradeLevelLevel = reader.ReadInt32();
            Player.ShopItems_PhoenixUpItemsStored = reader.ReadInt32();
            Player.ShopItems_MonsterCatcher_UpgradeLevelLevel = reader.ReadInt32();
            Player.TrophyDiceCount = reader.ReadInt32();
            Player.ConsecutivePVPWins = reader.ReadInt32();
            Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer = reader.ReadInt32();
            Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers = reader.ReadInt32();
            Player.MonstersCaught_AllTimeCount = reader.ReadInt32();
            Player.Stat_AllTime_MultiplayerGamesWon = reader.ReadInt32();
            Player.Stat_AllTime_MultiplayerGamesLost = reader.ReadInt32();
            Player.Stat_UniqueDaysLoggedIn = reader.ReadInt32();
            Player.StatNumberOfMonstersSetFree_Released = reader.ReadInt32();
            Player.LastUniqueDay = DateTime.FromBinary(reader.ReadInt64());
            Player.Stat_HighestAttackValue = reader.ReadInt32();
            Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();

            Player.Stat_TrohyDiceGained = reader.ReadInt32(); ;
            Player.Stat_TrophyDceLost = reader.ReadInt32();
            // The four PVP tree ladder values are single bytes, so each lies between 0 and 255.
            Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();
            // Stored as an 8-byte double and narrowed to float.
            Player.LeaderboardShiftProgress = (float)reader.ReadDouble();

            Player.Stat_AllTimeDiceBuilt = reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencyCollected = reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencySpent = reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencypurchased = reader.ReadInt32();
            Player.Stat_SoftCurrencyPurchased = reader.ReadInt32();
            Player.stat_total_spent_in_usd = reader.ReadInt32();
            
            Player.Stat_NumberOfTimesEnhanced = reader.ReadInt32();
            Player.Stat_NumberOfTimesSameMonsterEnhanced = reader.ReadInt32();
            Player.Stat_HighestLevelMonsterTrainedTo = reader.ReadInt32();
            Player.Stat_NumSmashDice = reader.ReadInt32();
            Player.Stat_UncutDicePurchasedWithIAP = reader.ReadInt32();
            Player.Stat_UncutDiceAllTimeSpent = reader.ReadInt32();
            
            Player.Stat_AllTime_SinglePlayerGamesPlayed = reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesLost = reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesWon = reader.ReadInt32();

            for (int x = 0; x < localplayer.ItemsCollected_Unassigned.Length; x++)
            {
                // One signed byte per item slot.
                localplayer.ItemsCollected_Unassigned[x] = reader.ReadSByte();
            }

            localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
            localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
            localplayer.Stat_TimesDied = reader.ReadInt32();

            // Read even when it is overridden below, so the Int64 timestamps that follow line up.
            Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();

            //if stamina has been disabled, then always load player with max stamina
            if (!Game1.g_isStaminaEnabled)
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            // Both battle times are Int64 values decoded with FromBinary.
            localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
            localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());

            // Each hero block has appearance byte, capture dice, premium monster slots, two
            // colours as doubles, four active dice, two Int32 values per dice status, four held
            // items, XP, unlock count, health, six stats and party indices, then one block per pet
            // slot.
            for (int x = 0; x < localplayer.heroes.Length; x++)
            {
                localplayer.heroes[x].skin_Appearance = reader.ReadByte();
                localplayer.heroes[x].battledata.CaptureDice = reader.ReadInt32();
                localplayer.heroes[x].PremiumMonsterSlotsPurchased = reader.ReadInt32();
                localplayer.heroes[x].battledata.SecondaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[x].battledata.SecondaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[x].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[x].battledata.SecondaryColour.Z = (float)reader.ReadDouble();
                localplayer.heroes[x].TertiaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[x].TertiaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[x].TertiaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[x].TertiaryColour.Z = (float)reader.ReadDouble();
                for (int a = 0; a < 4; a++)
                {
                    // The hero's existing list is filled in place, so it must already hold four
                    // entries.
                    localplayer.heroes[x].battledata.ActiveDiceList[a] = (DiceType)reader.ReadInt32();

                }
                // Hero dice statuses hold two Int32 values each; pet entries below hold four.
                for (int d = 0; d < localplayer.heroes[x].battledata.sDiceStatus.Length; d++)
                {
                    localplayer.heroes[x].battledata.sDiceStatus[d].dicestatus = (DiceStatus)reader.ReadInt32();
                    localplayer.heroes[x].battledata.sDiceStatus[d].SlotAssignedTo = reader.ReadInt32();
                }
                for (int d = 0; d < 4; d++)
                {
                    localplayer.heroes[x].battledata.itemsheld.items[d].ItemID = reader.ReadInt32();
                    // SetUpItem follows the ID assignment, so each item is prepared from the ID
                    // just loaded.
                    localplayer.heroes[x].battledata.itemsheld.items[d].SetUpItem();
                }
                localplayer.heroes[x].battledata.CurrentXPLevel = reader.ReadInt32();
                localplayer.heroes[x].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                localplayer.heroes[x].battledata.NumberOfUnlockedDice = reader.ReadInt32();
                localplayer.heroes[x].battledata.MaxHealth = reader.ReadInt32();
                // Rebuilt from the MaxHealth just read; a stored 55 yields a health bar created
                // with 55.
                localplayer.heroes[x].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[x].battledata.MaxHealth);
                localplayer.heroes[x].Stat_DiceRolled = reader.ReadInt32();
                localplayer.heroes[x].Stat_EnemiesKilled = reader.ReadInt32();
                localplayer.heroes[x].Stat_EnemiesCaptured = reader.ReadInt32();
                localplayer.heroes[x].Stat_MultiplayerBattles = reader.ReadInt32();
                localplayer.heroes[x].Stat_RollingRoundsCompleted = reader.ReadInt32();
                localplayer.heroes[x].Stat_TotalATtackPointsRolled = reader.ReadInt32();

                // Recalculated after the hero's own data and before party and pet data are read.
                localplayer.heroes[x].CalculateStats();

                // Party slots store indices into this hero's PetMonsters array.
                for (int f = 0; f < localplayer.heroes[x].PetMonstersAssignToParty_IndexFromPetMonsters.Length; f++)
                {
                    localplayer.heroes[x].PetMonstersAssignToParty_IndexFromPetMonsters[f] = reader.ReadInt32();
                }

                // Every pet slot has a full block in the stream, empty or not.
                for (int c = 0; c < localplayer.heroes[x].PetMonsters.Length; c++)
                {

                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.MonsterGrowthScale = (float)reader.ReadDouble();
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.CaptureDice = reader.ReadInt32();
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour = new Vector3(0, 0, 0);
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour.X = (float)reader.ReadDouble();
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.SecondaryColour.Z = (float)reader.ReadDouble();
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.CurrentXPLevel=reader.ReadInt32();
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.CurrentXPProgressInToThisLevel=reader.ReadInt32();

                    localplayer.heroes[x].PetMonsters[c].MonsterID = reader.ReadInt32();

                    localplayer.heroes[x].PetMonsters[c].MaxHealth=reader.ReadInt32();
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.NumberOfUnlockedDice=reader.ReadInt32();
                    // A new four-entry array replaces the pet's active dice list before it is
                    // filled.
                    localplayer.heroes[x].PetMonsters[c].petmonster.battledata.ActiveDiceList = new DiceType[4];
                    for (int d = 0; d < 4; d++)
                    {
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.ActiveDiceList[d]=(DiceType)reader.ReadInt32();
                    }
                    // Each pet dice status is four Int32 values: status, assigned slot, dice level
                    // and XP within that level.
                    for (int c1 = 0; c1 < localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus.Length; c1++)
                    {
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus[c1].dicestatus = (DiceStatus)reader.ReadInt32();
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus[c1].SlotAssignedTo = reader.ReadInt32();
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus[c1].DiceLevel = reader.ReadInt32();
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.sDiceStatus[c1].DiceXP_ThisLevel = reader.ReadInt32();
                    }
                    for (int d2 = 0; d2 < 4; d2++)
                    {
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.itemsheld.items[d2].ItemID = reader.ReadInt32();
                        localplayer.heroes[x].PetMonsters[c].petmonster.battledata.itemsheld.items[d2].SetUpItem();
                    }
                    localplayer.heroes[x].PetMonsters[c].petmonster.Rank_WorstZero_S5 = reader.ReadInt32();

                    // A MonsterID of -1 marks an empty slot: its block is still consumed, but
                    // post-load setup runs only for slots holding a monster.
                    if (localplayer.heroes[x].PetMonsters[c].MonsterID != -1)
                        localplayer.heroes[x].PetMonsters[c].SetMonstersUpAfterDataLoad();
                }
                // Runs once per hero, after all of its pets are loaded.
                localplayer.heroes[x].SetUpUnlocksAfterLoad();
            }
           
            Player.LevelsPlayed = reader.ReadInt32();
            for (int xx = 0; xx < Player.CompletedLevelsPerArea.Length; xx++)
            {
                Player.CompletedLevelsPerArea[xx] = reader.ReadByte();
            }

            for (int xx = 0; xx < Player.UnlockedLevelsPerArea.Length; xx++)
            {
                Player.UnlockedLevelsPerArea[xx] = reader.ReadByte();
            }
            localplayer.HighestLevelReachedInRiskyTower = reader.ReadInt32();

            // Exactly 15 Int32 values are read, whatever the array length, so the array needs at
            // least 15 entries.
            for (int xx = 0; xx < 15; xx++)
            {
                localplayer.CurentlyAvailableLevels[xx] = reader.ReadInt32();
            }
            localplayer.Coins = reader.ReadInt32();

            // Volumes are stored as integer steps; a stored 5 becomes 0.5f and 10 becomes 1.0f.
            Game1.MusicVolume = reader.ReadInt32() * 0.1f;
            Game1.SFXVolume = reader.ReadInt32() * 0.1f;

            // Revenge battle data follows the volumes directly and is read from the same reader,
            // so it stays the last read here and the reader must still be open at this call.
            SaveRevengeBattles.LoadRevengeBattles(reader);

            // Applied after all reads: the single-player stamina flag is cleared only when stamina
            // is enabled, while the PVP flag is cleared on every load that reaches this point.
            if (Game1.g_isStaminaEnabled)
                Game1.Feature_SP_Stamina_Disabled = false;
            Game1.Feature_PVP_Stamina_Dasabled = false;
        }
    }
}
