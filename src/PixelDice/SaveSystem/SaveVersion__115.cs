/*
 * Rebuilds a saved game from a binary stream, writing onto the given Player instance, static
 * Player fields and other static game state such as Game1, QuestManager, DailyDungeon and
 * SignInController. LoadVersion115 is the entry point: it runs the section loaders in a fixed
 * sequence, then reads per-hero and per-pet-monster records inline. The stream carries no field
 * markers, so every read must match the byte order and width the data was written with; a
 * reordered, skipped or resized read shifts every later field. Most loops take their counts from
 * arrays already allocated on Player, so those sizes must match the save; only the RiskyTower
 * arrays and the monster catcher list take their counts from the stream. The section loaders are
 * internal so the 1151 loader can reuse them.
 */
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System.IO;

namespace PixelDice.SaveSystem
{
    class SaveVersion__115
    {

        #region LoadFunctions

        /// <summary>
        /// First field of the stream: one 32-bit int.
        /// </summary>
        internal static void LoadUncutDiceCount(System.IO.BinaryReader reader,Player localplayer)
        {
            localplayer.UncutDiceCount = reader.ReadInt32();
        }

       /// <summary>
       /// The 64-bit value goes through DateTime.FromBinary, which restores both the ticks and the
       /// Kind. The result is stored globally in Game1, and localplayer is not touched.
       /// </summary>
       internal static void LoadDateTime(System.IO.BinaryReader reader, Player localplayer)
        {
            Int64 temp = reader.ReadInt64();
            Game1.SaveTimeStamp = DateTime.FromBinary(temp);
        }

        /// <summary>
        /// All three fields are always consumed. On a cloud load only HasUsedCloudSave is applied,
        /// and the login flag and sign-in type string are dropped, so the device's current sign-in
        /// state is kept.
        /// </summary>
        internal static void LoadSignInType(System.IO.BinaryReader reader, Player localplayer, bool calledFromCloudSave)
        {
            Player.HasUsedCloudSave = reader.ReadBoolean();

            if(!calledFromCloudSave)
            {
                Player.IsLoggedInToGameCenterAndSollenex = reader.ReadBoolean();
                SignInController.mInstance.LoadSignInType(reader.ReadString());
            }
            else
            {
                // These values are read and thrown away rather than skipped, because a
                // BinaryReader has no cheap way to skip a length-prefixed string. Leaving these
                // reads out would misalign every field after them.
                reader.ReadBoolean();
                reader.ReadString();
            }

        }

        /// <summary>
        /// Four strings in fixed order: primary ID, primary display name, secondary ID, secondary
        /// display name. A cloud load also records each value through the SetOri setters before the
        /// Load calls. A local load only calls the Load methods.
        /// </summary>
        internal static void LoadPlayerID(System.IO.BinaryReader reader, Player localplayer, bool calledFromCloudSave)
        {
            if (calledFromCloudSave)
            {
                string PlayerID1 = reader.ReadString();
                string PlayerName1 = reader.ReadString();
                string PlayerID2 = reader.ReadString();
                string PlayerName2 = reader.ReadString();

                SignInController.mInstance.SetOriPlayerID(PlayerID1);
                SignInController.mInstance.SetOriDisplayName(PlayerName1);
                SignInController.mInstance.SetOriSecondaryPlayerID(PlayerID2);
                SignInController.mInstance.SetOriSecondaryDisplayName(PlayerName2);

                SignInController.mInstance.LoadPlayerID(PlayerID1);
                SignInController.mInstance.LoadDisplayName(PlayerName1);
                SignInController.mInstance.LoadSecondaryID(PlayerID2);
                SignInController.mInstance.LoadSecondaryDisplayName(PlayerName2);
            }
            else
            {
                // Each statement consumes exactly one string, so these four lines must stay in
                // this order.
                SignInController.mInstance.LoadPlayerID(reader.ReadString());
                SignInController.mInstance.LoadDisplayName(reader.ReadString());
                SignInController.mInstance.LoadSecondaryID(reader.ReadString());
                SignInController.mInstance.LoadSecondaryDisplayName(reader.ReadString());
            }
        }

        /// <summary>
        /// One string, then three quests of four ints each: level, progress, target and objective
        /// type. That is 12 ints, or 48 bytes after the string.
        /// </summary>
        internal static void LoadMetrics_UIDAndQuestData(System.IO.BinaryReader reader, Player localplayer)
        {
            Player.Metrics_UID = reader.ReadString();
            Quests.QuestManager.Quest1_Level = reader.ReadInt32();
            Quests.QuestManager.Quest1_ObjectiveProgressValue = reader.ReadInt32();
            Quests.QuestManager.Quest1_ObjectiveTargetValue = reader.ReadInt32();
            Quests.QuestManager.Quest1_ObjectiveType = reader.ReadInt32();
            Quests.QuestManager.Quest2_Level = reader.ReadInt32();
            Quests.QuestManager.Quest2_ObjectiveProgressValue = reader.ReadInt32();
            Quests.QuestManager.Quest2_ObjectiveTargetValue = reader.ReadInt32();
            Quests.QuestManager.Quest2_ObjectiveType = reader.ReadInt32();
            Quests.QuestManager.Quest3_Level = reader.ReadInt32();
            Quests.QuestManager.Quest3_ObjectiveProgressValue = reader.ReadInt32();
            Quests.QuestManager.Quest3_ObjectiveTargetValue = reader.ReadInt32();
            Quests.QuestManager.Quest3_ObjectiveType = reader.ReadInt32();
        }

        internal static void LoadDailyDungeonString(System.IO.BinaryReader reader, Player locaplayer)
        {
            DailyDungeon.DailyDungeonString = reader.ReadString();
        }

        /// <summary>
        /// The counts come from the existing Player arrays, not from the stream. For example, a
        /// 100-entry MonstersSeenOrCaptured reads 400 bytes of ints, followed by one signed byte
        /// for each sticker entry.
        /// </summary>
        internal static void LoadMonsterSeenOrCaptured(System.IO.BinaryReader reader, Player localplayer)
        {
            for (int MonsterIndex = 0; MonsterIndex < localplayer.MonstersSeenOrCaptured.Length; ++MonsterIndex)
                localplayer.MonstersSeenOrCaptured[MonsterIndex] = reader.ReadInt32();
            for (int MonsterIndex = 0; MonsterIndex < localplayer.MonsterStickersCollected.Length; ++MonsterIndex)
                localplayer.MonsterStickersCollected[MonsterIndex] = reader.ReadSByte();
        }

        /// <summary>
        /// Seven ints, 28 bytes in total, in the shard order shown. A new shard type would need a
        /// matching read at its written position.
        /// </summary>
        internal static void LoadDiceShardInventory(BinaryReader reader,Player localplayer)
        {
            localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32();
        }

        /// <summary>
        /// One long flat run of stats. Most of them go to static Player fields; only the last three
        /// go onto the instance. The widths vary (bytes, booleans, 32-bit ints, one 64-bit DateTime
        /// and one double), so changing any single type shifts everything after it.
        /// </summary>
        internal static void LoadStatsDepricated(BinaryReader reader, Player localplayer)
        {
            Player.LastRecievedLeaderboardTier = reader.ReadInt32();
            Player.PlayerTutorialsComplete = reader.ReadInt32();
            Player.StaminaTutorialComplete = reader.ReadBoolean();
            Player.AchievementReached_TrainMonsterToLevel30 = reader.ReadBoolean();
            Player.ShopItems_PheonixUp_UpgradeLevelLevel = reader.ReadInt32();
            Player.ShopItems_PhoenixUpItemsStored = reader.ReadInt32();
            Player.ShopItems_MonsterCatcher_UpgradeLevelLevel = reader.ReadInt32();
            Player.TrophyDiceCount = reader.ReadInt32();
            Player.ConsecutivePVPWins = reader.ReadInt32();
           Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer =  reader.ReadInt32();
           Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers =  reader.ReadInt32();
           Player.MonstersCaught_AllTimeCount =  reader.ReadInt32();
           Player.Stat_AllTime_MultiplayerGamesWon =  reader.ReadInt32();
           Player.Stat_AllTime_MultiplayerGamesLost =  reader.ReadInt32();
           Player.Stat_UniqueDaysLoggedIn =  reader.ReadInt32();
           Player.StatNumberOfMonstersSetFree_Released = reader.ReadInt32();
           // LastUniqueDay is the only 8-byte date in this section. It is decoded with FromBinary
           // like the save timestamp.
           Player.LastUniqueDay = DateTime.FromBinary(reader.ReadInt64());
           Player.Stat_HighestAttackValue = reader.ReadInt32();
           Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
           Player.Stat_TrohyDiceGained = reader.ReadInt32();
           Player.Stat_TrophyDceLost = reader.ReadInt32();
           // Each ladder's progress is a single unsigned byte, so it ranges from 0 to 255.
           Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();
           Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
           Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
           Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();
           // Stored as an 8-byte double and narrowed to float, so any precision beyond float is
           // lost on load.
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

            // One signed byte per entry of the existing ItemsCollected_Unassigned array.
            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; ++i)
                localplayer.ItemsCollected_Unassigned[i] = reader.ReadSByte();

            // Unlike the fixed arrays above, both RiskyTower arrays are replaced with new arrays
            // sized by an int length prefix, so their size follows the save. A count of 0 gives an
            // empty array and reads nothing. A negative count makes the allocation throw
            // OverflowException.
            int arraylength = reader.ReadInt32();
            Player.RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[arraylength];
            for (int i = 0; i < Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length; ++i)
                Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = reader.ReadBoolean();
            arraylength = reader.ReadInt32();
            Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[arraylength];
            for (int i = 0; i < Player.RiskyTowerFlags_LevelsForEachSpecial.Length; ++i)
                Player.RiskyTowerFlags_LevelsForEachSpecial[i] = reader.ReadByte();
            Player.RiskyTowerFlagPosition = reader.ReadInt32();

            // Two single-byte booleans, read between the tower flag position and the three
            // instance stats.
            Player.ArenaHasBeenRevealed = reader.ReadBoolean();
            Player.RiskyTowerRevealed = reader.ReadBoolean();

            localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
            localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
            localplayer.Stat_TimesDied = reader.ReadInt32();
        }

        /// <summary>
        /// One boolean per entry of the existing TutorialsCompletedArray.
        /// </summary>
        internal static void LoadPlayerTutorialProgres(BinaryReader reader, Player localplayer)
        {
            for (int TutIndex = 0; TutIndex < Player.TutorialsCompletedArray.Length; ++TutIndex)
                Player.TutorialsCompletedArray[TutIndex] = reader.ReadBoolean();
        }

        /// <summary>
        /// The sections run in the same order they sit in the stream. The monster catcher and
        /// buildings block is read third, after the daily dungeon string, even though its method is
        /// defined last. Everything after tutorial progress is read inline.
        /// </summary>
        public static void LoadVersion115(Player localplayer, System.IO.BinaryReader reader,
            bool calledFromCloudSave = false, int FileToRead = 0)
        {
            LoadUncutDiceCount(reader, localplayer);
            LoadDateTime(reader, localplayer);
            LoadSignInType(reader, localplayer, calledFromCloudSave);
            LoadPlayerID(reader, localplayer, calledFromCloudSave);
            LoadMetrics_UIDAndQuestData(reader, localplayer);
            LoadDailyDungeonString(reader, localplayer);
            LoadDataForMonsterCatcherAndBuldingsDepricated(reader, localplayer);
            LoadMonsterSeenOrCaptured(reader, localplayer);
            LoadDiceShardInventory(reader, localplayer);
            LoadStatsDepricated(reader, localplayer);
            LoadPlayerTutorialProgres(reader, localplayer);

            // makes sure you cant open add heart on boot 
            Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();
            // The stamina byte is always consumed to keep the stream aligned. When stamina is
            // disabled, the loaded count is replaced with GameBalanceStats.StaminaLives.
            if (!Game1.g_isStaminaEnabled)
            {
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }

            // Two 8-byte dates decoded with FromBinary, followed by two ints of tower state.
            localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
            localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());
            Player.RiskyTowerMonsterCatcherLevel = reader.ReadInt32();
            Player.RiskyTowerRewardCurrency = reader.ReadInt32();

            // One hero record per entry of the existing heroes array. Within each record, the
            // hero's own data comes first, then its party slots, then every pet monster.
            for (int HeroIndex = 0; HeroIndex < localplayer.heroes.Length; ++HeroIndex)
            {
                localplayer.heroes[HeroIndex].RiskyTowerProgress = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureProgress = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureRewards = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureRewardCurrency = reader.ReadInt32();

                localplayer.heroes[HeroIndex].skin_Appearance = reader.ReadByte();
                localplayer.heroes[HeroIndex].battledata.CaptureDice = reader.ReadInt32();
                localplayer.heroes[HeroIndex].PremiumMonsterSlotsPurchased = reader.ReadInt32();

                // Each colour is stored as three 8-byte doubles (X, Y, Z), 24 bytes in all, and
                // each component is narrowed to float.
                localplayer.heroes[HeroIndex].battledata.SecondaryColour = new Vector3(0);
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.Z = (float)reader.ReadDouble();

                localplayer.heroes[HeroIndex].TertiaryColour = new Vector3(0);
                localplayer.heroes[HeroIndex].TertiaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].TertiaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].TertiaryColour.Z = (float)reader.ReadDouble();

                // Exactly four active dice are read. Unlike the pet loop below, the hero's
                // ActiveDiceList is not reallocated, so it must already have at least four
                // entries.
                for(int activeSlot = 0; activeSlot<4;++activeSlot)
                {
                    localplayer.heroes[HeroIndex].battledata.ActiveDiceList[activeSlot] = ((DiceType)reader.ReadInt32());
                }

                // Heroes store two ints per dice status (status and assigned slot). Pet monsters
                // below store four, so the two layouts are not interchangeable.
                for(int dindex = 0; dindex <localplayer.heroes[HeroIndex].battledata.sDiceStatus.Length;++dindex)
                {
                    localplayer.heroes[HeroIndex].battledata.sDiceStatus[dindex].dicestatus = ((DiceStatus)reader.ReadInt32());
                    localplayer.heroes[HeroIndex].battledata.sDiceStatus[dindex].SlotAssignedTo = reader.ReadInt32();
                }

                // Four held items. SetUpItem runs right after each ItemID is assigned, so each
                // item is initialised from its loaded ID.
                for(int itemindex = 0; itemindex<4;++itemindex)
                {
                    localplayer.heroes[HeroIndex].battledata.itemsheld.items[itemindex].ItemID = reader.ReadInt32();
                    localplayer.heroes[HeroIndex].battledata.itemsheld.items[itemindex].SetUpItem();
                }

                localplayer.heroes[HeroIndex].battledata.CurrentXPLevel = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.NumberOfUnlockedDice = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.MaxHealth = reader.ReadInt32();
                // The health bar is rebuilt from the MaxHealth just read, so MaxHealth must be
                // loaded before this line.
                localplayer.heroes[HeroIndex].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[HeroIndex].battledata.MaxHealth);

                localplayer.heroes[HeroIndex].Stat_DiceRolled = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_EnemiesKilled = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_EnemiesCaptured = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_MultiplayerBattles = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_RollingRoundsCompleted = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_TotalATtackPointsRolled = reader.ReadInt32();
                // CalculateStats runs once the hero's XP, dice, health and stat counters are in
                // place. It runs before any pet monster data is read.
                localplayer.heroes[HeroIndex].CalculateStats();

                // Party slot values, one int per entry of the existing party array.
                for (int MonsterSlots = 0; MonsterSlots < localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters.Length; ++MonsterSlots)
                {
                    localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters[MonsterSlots] = reader.ReadInt32();
                }

                // One pet record per existing PetMonsters entry. MonsterID sits in the middle of
                // the record, after growth scale, capture dice, colour and XP, not at its start.
                for (int MonsterIndex = 0; MonsterIndex < localplayer.heroes[HeroIndex].PetMonsters.Length; ++MonsterIndex)
                {
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.MonsterGrowthScale = (float)reader.ReadDouble();
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.CaptureDice = reader.ReadInt32();

                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.SecondaryColour = new Vector3(0);
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.SecondaryColour.X = (float)reader.ReadDouble();
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.SecondaryColour.Z = (float)reader.ReadDouble();

                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.CurrentXPLevel = reader.ReadInt32();
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].MonsterID = reader.ReadInt32();
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].MaxHealth = reader.ReadInt32();
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.NumberOfUnlockedDice = reader.ReadInt32();

                    // A pet's active dice list is replaced with a fresh four-entry array before it
                    // is filled, unlike the hero's list above.
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.ActiveDiceList = new DiceType[4];
                  
                    for (int activeSlot = 0; activeSlot < 4; ++activeSlot)
                    {
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.ActiveDiceList[activeSlot] = 
                            ((DiceType)reader.ReadInt32());
                    }

                    // Four ints per pet dice status: status, assigned slot, level and XP within
                    // the level.
                    for (int dindex = 0; dindex < localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.sDiceStatus.Length; ++dindex)
                    {
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.sDiceStatus[dindex].dicestatus =
                            ((DiceStatus)reader.ReadInt32());
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.sDiceStatus[dindex].SlotAssignedTo = 
                            reader.ReadInt32();
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.sDiceStatus[dindex].DiceLevel = 
                            reader.ReadInt32();
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.sDiceStatus[dindex].DiceXP_ThisLevel =
                            reader.ReadInt32();
                    }

                    for (int itemindex = 0; itemindex < 4; ++itemindex)
                    {
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.itemsheld.items[itemindex].ItemID =
                            reader.ReadInt32();
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.itemsheld.items[itemindex].SetUpItem();
                    }

                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.Rank_WorstZero_S5 = reader.ReadInt32();

                    // A slot with MonsterID -1 still consumes its whole record, but skips
                    // SetMonstersUpAfterDataLoad. Every other ID is set up from the fields just
                    // loaded.
                    if(localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].MonsterID!=-1)
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].SetMonstersUpAfterDataLoad();
              

                }

               
                // Runs after all of this hero's pets are loaded, so it sees the complete pet and
                // party state.
                localplayer.heroes[HeroIndex].SetUpUnlocksAfterLoad();

            }

            Player.LevelsPlayed = reader.ReadInt32();

            // One byte per area, first for completed levels and then for unlocked levels, using
            // the existing array lengths.
            for (int i = 0; i < Player.CompletedLevelsPerArea.Length; ++i)
                Player.CompletedLevelsPerArea[i] = reader.ReadByte();
            for (int i = 0; i < Player.UnlockedLevelsPerArea.Length; ++i)
                Player.UnlockedLevelsPerArea[i] = reader.ReadByte();

            localplayer.HighestLevelReachedInRiskyTower = (reader.ReadInt32());

            // Exactly 15 ints are read, regardless of the length of CurentlyAvailableLevels.
            for (int LevelIndex = 0; LevelIndex < 15; ++LevelIndex)
            {
                localplayer.CurentlyAvailableLevels[LevelIndex] = reader.ReadInt32();
            }

            localplayer.Coins = reader.ReadInt32();

            // Volumes are stored as whole tenths. For example, a stored 7 becomes 0.7f, and a
            // stored 10 becomes 1.0f.
            Game1.MusicVolume = reader.ReadInt32()* 0.1f;
            Game1.SFXVolume = reader.ReadInt32() * 0.1f;
            // Revenge battle data is read from the same reader at this exact point, using
            // SaveRevengeBattles' own layout.
            SaveRevengeBattles.LoadRevengeBattles(reader);
            Player.PlayerHasPurchasedFirstTimeBuyerPack = reader.ReadInt32();

            // The single-player stamina flag is cleared only when stamina is enabled; otherwise
            // this loader leaves it as it was. The PVP flag below is cleared on every load.
            if (Game1.g_isStaminaEnabled)
            {
                Game1.Feature_SP_Stamina_Disabled = false;
            }

            Game1.Feature_PVP_Stamina_Dasabled = false;
        }

        /// <summary>
        /// Building levels and the two catcher arrays use the existing array sizes. The stored
        /// catcher monsters are instead count-prefixed. The stored list is replaced rather than
        /// appended to, so earlier entries are dropped.
        /// </summary>
        internal static void LoadDataForMonsterCatcherAndBuldingsDepricated(BinaryReader reader, Player localplayer)
        {
            for (int index = 0; index < Player.BuildingConstructionLevel.Length; ++index)
                Player.BuildingConstructionLevel[index] = (reader.ReadInt32());

            Player.NumberOfBuildingPiecesStored = reader.ReadInt32();

            for (int index = 0; index < Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; ++index)
                Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased[index] = (reader.ReadInt32());
            for (int index = 0; index < Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; ++index)
                Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar[index] = (reader.ReadInt32());

            int MaxStorage = reader.ReadInt32();

            Player.MonsterCatcherMonstersStored = new List<MonsterHunterMonster>();

            // Each stored monster is an int ID plus three doubles, 28 bytes. For example, a count
            // of 3 reads 84 bytes, and a count of 0 or less reads nothing and leaves the list
            // empty.
            for (int MonsterIndex = 0; MonsterIndex < MaxStorage; ++MonsterIndex)
            {
                MonsterHunterMonster addmonster = new MonsterHunterMonster();
                addmonster.MonsterID = reader.ReadInt32();
                // The -1 initial value is fully overwritten by the three reads that follow.
                addmonster.SecondaryColour = new Vector3(-1.0f);
                addmonster.SecondaryColour.X = (float)reader.ReadDouble();
                addmonster.SecondaryColour.Y = (float)reader.ReadDouble();
                addmonster.SecondaryColour.Z = (float)reader.ReadDouble();
                Player.MonsterCatcherMonstersStored.Add(addmonster);

            }
        }
        #endregion
    }
}
