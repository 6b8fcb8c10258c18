/*
 * Restores a player from one fixed save layout by reading every field from a BinaryReader in a
 * single set order. That order must match the writer byte for byte, because nothing in the stream
 * marks where one field ends and the next begins. SaveSelectionHandler calls this only after
 * SavedVersionNumber.LoadVersionNumber has already taken the version from the same reader. The
 * physical-device loader sends versions from 1.12 up to 1.135 here. The stream-based loader also
 * sends any version below 1.135 that its earlier ranges miss, such as values under 1. Values go
 * into the passed player, its heroes and pet monsters, and into static state on Player,
 * QuestManager, SignInController, DailyDungeon and Game1.
 */
using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Xna.Framework;
using PixelDice.Quests;

namespace PixelDice.SaveSystem
{
    class SaveVersion1_1_3
    {

        /// <summary>
        /// calledFromCloudSave only changes how the sign-in strings are applied. The same number of
        /// bytes is consumed either way, so every later read stays aligned.
        /// </summary>
        public static void LoadVersion_1_13(Player localplayer, BinaryReader reader,bool calledFromCloudSave = false, int FileToRead=0)
        {
            // First field of the layout, read directly after the version number that the caller
            // has already taken from this reader.
            localplayer.UncutDiceCount = reader.ReadInt32();

            var ticks = reader.ReadInt64();
            // Timestamps are stored in the Int64 form that DateTime.FromBinary expects, so the
            // DateTimeKind comes back along with the ticks.
            Game1.SaveTimeStamp = DateTime.FromBinary(ticks);

            Player.HasUsedCloudSave = reader.ReadBoolean();
            Player.IsLoggedInToGameCenterAndSollenex = reader.ReadBoolean();


            // On a cloud load the sign-in type string is still read but then dropped. The reader
            // moves past the field while the current sign-in type stays as it is.
            if (!calledFromCloudSave)
            {
                SignInController.mInstance.LoadSignInType(reader.ReadString());
            }
            else
            {
                reader.ReadString();
            }

            // From the cloud, each of the four identity strings is passed to a SetOri setter and
            // to its matching Load setter, so both sets hold the cloud save's values. A local load
            // passes them only to the Load setters.
            if (calledFromCloudSave)
            {

                string temp_player_id = reader.ReadString();
                string temp_Display_name = reader.ReadString();
                string temp_secondary_id = reader.ReadString();
                string temp_secondary_displayname = reader.ReadString();

                SignInController.mInstance.SetOriPlayerID(temp_player_id);
                SignInController.mInstance.SetOriDisplayName(temp_Display_name);
                SignInController.mInstance.SetOriSecondaryPlayerID(temp_secondary_id);
                SignInController.mInstance.SetOriSecondaryDisplayName(temp_secondary_displayname);

                SignInController.mInstance.LoadPlayerID(temp_player_id);
                SignInController.mInstance.LoadDisplayName(temp_Display_name);
                SignInController.mInstance.LoadSecondaryID(temp_secondary_id);
                SignInController.mInstance.LoadSecondaryDisplayName(temp_secondary_displayname);

            }
            else
            {
                SignInController.mInstance.LoadPlayerID(reader.ReadString());
                SignInController.mInstance.LoadDisplayName(reader.ReadString());
                SignInController.mInstance.LoadSecondaryID(reader.ReadString());
                SignInController.mInstance.LoadSecondaryDisplayName(reader.ReadString());
            }


            // A single string, read directly before the quest block.
            Player.Metrics_UID = reader.ReadString();

            // Three quests, each stored as four Int32 values: level, objective progress, objective
            // target and objective type, in that order.
            QuestManager.Quest1_Level = reader.ReadInt32();
            QuestManager.Quest1_ObjectiveProgressValue = reader.ReadInt32();
            QuestManager.Quest1_ObjectiveTargetValue = reader.ReadInt32();
            QuestManager.Quest1_ObjectiveType = reader.ReadInt32();
            QuestManager.Quest2_Level = reader.ReadInt32();
            QuestManager.Quest2_ObjectiveProgressValue = reader.ReadInt32();
            QuestManager.Quest2_ObjectiveTargetValue = reader.ReadInt32();
            QuestManager.Quest2_ObjectiveType = reader.ReadInt32();
            QuestManager.Quest3_Level = reader.ReadInt32();
            QuestManager.Quest3_ObjectiveProgressValue = reader.ReadInt32();
            QuestManager.Quest3_ObjectiveTargetValue = reader.ReadInt32();
            QuestManager.Quest3_ObjectiveType = reader.ReadInt32();
            DailyDungeon.DailyDungeonString = reader.ReadString();

            // One Int32 for each entry of MonstersSeenOrCaptured. The length of that array on the
            // player decides how many are read, so resizing it moves every field after it.
            for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
            {
                localplayer.MonstersSeenOrCaptured[i] = reader.ReadInt32();
            }

            // Seven shard counts in fixed order. After loading, LoadForCorrectDataSystem resets a
            // negative VeryRareShardCount to zero.
            localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32();
            Player.PlayerTutorialsComplete = reader.ReadInt32();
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

            // Second stored DateTime, read the same way as the save timestamp.
            var uniquedaysticks = reader.ReadInt64();
            Player.LastUniqueDay = DateTime.FromBinary(uniquedaysticks);

            Player.Stat_HighestAttackValue = reader.ReadInt32();
            Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
            Player.Stat_TrohyDiceGained = reader.ReadInt32();
            Player.Stat_TrophyDceLost = reader.ReadInt32();
            // Each ladder's progress is a single byte, so it ranges from 0 to 255.
            Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();

            // Stored as a double and narrowed to float. The colour and growth values below are
            // narrowed the same way.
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

            // Read as signed bytes, so each entry ranges from -128 to 127. The count comes from
            // the length of ItemsCollected_Unassigned.
            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
            {
                localplayer.ItemsCollected_Unassigned[i] = reader.ReadSByte();
            }

            localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
            localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
            localplayer.Stat_TimesDied = reader.ReadInt32();

            // This byte is always read so that the stream stays aligned. When stamina is switched
            // off, the loaded value is then replaced by GameBalanceStats.StaminaLives.
            Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();

            if (!Game1.g_isStaminaEnabled)
            {
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }


            var TimeLastBattleEnded = reader.ReadInt64();
            localplayer.TimeLastBattleEnded = DateTime.FromBinary(TimeLastBattleEnded);

            var TimeLastPvPBattle = reader.ReadInt64();
            localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(TimeLastPvPBattle);

            // Two Int32 values read directly before the hero records.
            Player.RiskyTowerMonsterCatcherLevel = reader.ReadInt32();
            Player.RiskyTowerRewardCurrency = reader.ReadInt32();

            // Each hero is read in full before the next one begins: progress and rewards,
            // appearance, colours, dice, items, XP, health and stats, then party indices and every
            // pet monster.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                localplayer.heroes[i].RiskyTowerProgress = reader.ReadInt32();
                localplayer.heroes[i].AdventureProgress = reader.ReadInt32();
                localplayer.heroes[i].AdventureRewards = reader.ReadInt32();
                localplayer.heroes[i].AdventureRewardCurrency = reader.ReadInt32();
                localplayer.heroes[i].skin_Appearance = reader.ReadByte();

                localplayer.heroes[i].battledata.CaptureDice = reader.ReadInt32();
                localplayer.heroes[i].PremiumMonsterSlotsPurchased = reader.ReadInt32();

                // A new vector is assigned first, then X, Y and Z are each read as a double in
                // that order.
                localplayer.heroes[i].battledata.SecondaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[i].battledata.SecondaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[i].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[i].battledata.SecondaryColour.Z = (float)reader.ReadDouble();

                localplayer.heroes[i].TertiaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[i].TertiaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[i].TertiaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[i].TertiaryColour.Z = (float)reader.ReadDouble();

                // Exactly four active dice per hero, written into the hero's existing
                // ActiveDiceList.
                for (int j = 0; j < 4; j++)
                {
                    localplayer.heroes[i].battledata.ActiveDiceList[j] = (DiceType)reader.ReadInt32();
                }


                // Each hero dice status entry holds two Int32 values, status and assigned slot.
                // Pet entries below hold four.
                for (int s = 0; s < localplayer.heroes[i].battledata.sDiceStatus.Length; s++)
                {
                    localplayer.heroes[i].battledata.sDiceStatus[s].dicestatus = (DiceStatus)reader.ReadInt32();
                    localplayer.heroes[i].battledata.sDiceStatus[s].SlotAssignedTo = reader.ReadInt32();

                }

                // Four held items. SetUpItem runs right after each ItemID is set.
                for (int t = 0; t < 4; t++)
                {
                    localplayer.heroes[i].battledata.itemsheld.items[t].ItemID =
                        reader.ReadInt32();
                    localplayer.heroes[i].battledata.itemsheld.items[t].SetUpItem();
                }

                // XP level and progress within that level are stored as two separate Int32 values.
                localplayer.heroes[i].battledata.CurrentXPLevel =
                   reader.ReadInt32();

                localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel =
                    reader.ReadInt32();

                localplayer.heroes[i].battledata.NumberOfUnlockedDice =
                    reader.ReadInt32();

                localplayer.heroes[i].battledata.MaxHealth =
                      reader.ReadInt32();

                // The health bar is created only after MaxHealth has been read, so it starts from
                // the loaded maximum.
                localplayer.heroes[i].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[i].battledata.MaxHealth);

                localplayer.heroes[i].Stat_DiceRolled =
                    reader.ReadInt32();

                localplayer.heroes[i].Stat_EnemiesKilled =
                    reader.ReadInt32();

                localplayer.heroes[i].Stat_EnemiesCaptured =
                    reader.ReadInt32();

                localplayer.heroes[i].Stat_MultiplayerBattles =
                    reader.ReadInt32();
                localplayer.heroes[i].Stat_RollingRoundsCompleted = reader.ReadInt32();
                localplayer.heroes[i].Stat_TotalATtackPointsRolled = reader.ReadInt32();

                // Runs once all of the hero's own fields are loaded and before any of its pet
                // monsters are read.
                localplayer.heroes[i].CalculateStats();

                // One Int32 per party slot. The count comes from the length of
                // PetMonstersAssignToParty_IndexFromPetMonsters.
                for (int t = 0; t < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; t++)
                {
                    localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[t] = reader.ReadInt32();
                }

                //LOAD PET MONSTERS
                for (int pmonst = 0; pmonst < localplayer.heroes[i].PetMonsters.Length; pmonst++)
                {
                    // Each pet record is read in this order: growth scale, capture dice, colour,
                    // XP level and progress, MonsterID, MaxHealth, unlocked dice count, four
                    // active dice, dice status entries, four items and rank.
                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.MonsterGrowthScale =
                        (float)reader.ReadDouble();

                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.CaptureDice =
                        reader.ReadInt32();

                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.SecondaryColour = new Vector3(0, 0, 0);
                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.SecondaryColour.X = (float)reader.ReadDouble();
                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.SecondaryColour.Z = (float)reader.ReadDouble();

                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.CurrentXPLevel =
                        reader.ReadInt32();

                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.CurrentXPProgressInToThisLevel =
                        reader.ReadInt32();

                    //Which monster is it using
                    localplayer.heroes[i].PetMonsters[pmonst].MonsterID =
                         reader.ReadInt32();

                    localplayer.heroes[i].PetMonsters[pmonst].MaxHealth =
                        reader.ReadInt32();

                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.NumberOfUnlockedDice =
                        reader.ReadInt32();

                    // A fresh four-slot array replaces the pet's list before the four dice are
                    // read into it.
                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.ActiveDiceList = new DiceType[4];

                    for (int j = 0; j < 4; j++)
                    {
                        localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.ActiveDiceList[j] = (DiceType)reader.ReadInt32();
                    }

                    // Each pet dice status entry holds four Int32 values: status, assigned slot,
                    // dice level, and XP within that level.
                    for (int s = 0; s < localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.sDiceStatus.Length; s++)
                    {
                        localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.sDiceStatus[s].dicestatus = (DiceStatus)reader.ReadInt32();
                        localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.sDiceStatus[s].SlotAssignedTo = reader.ReadInt32();

                        localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.sDiceStatus[s].DiceLevel =
                            reader.ReadInt32();

                        localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.sDiceStatus[s].DiceXP_ThisLevel =
                            reader.ReadInt32();
                    }
                    for (int t = 0; t < 4; t++)
                    {
                        localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.itemsheld.items[t].ItemID =
                            reader.ReadInt32();

                        localplayer.heroes[i].PetMonsters[pmonst].petmonster.battledata.itemsheld.items[t].SetUpItem();
                    }
                    // Rank is the last value in each pet record.
                    localplayer.heroes[i].PetMonsters[pmonst].petmonster.Rank_WorstZero_S5 =
                        reader.ReadInt32();

                    // A slot whose MonsterID is -1 is still read in full, but
                    // SetMonstersUpAfterDataLoad is not called for it.
                    if (localplayer.heroes[i].PetMonsters[pmonst].MonsterID != -1)
                    {
                        localplayer.heroes[i].PetMonsters[pmonst].SetMonstersUpAfterDataLoad();
                    }

                }

                // Runs after all of this hero's pets have been loaded.
                localplayer.heroes[i].SetUpUnlocksAfterLoad();
            }

            // Completed and unlocked counts are one byte per area. Their counts come from the
            // lengths of the two Player arrays.
            Player.LevelsPlayed = reader.ReadInt32();
            for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++)
            {
                Player.CompletedLevelsPerArea[i] = reader.ReadByte();
            }
            for (int i = 0; i < Player.UnlockedLevelsPerArea.Length; i++)
            {
                Player.UnlockedLevelsPerArea[i] = reader.ReadByte();
            }

            localplayer.HighestLevelReachedInRiskyTower = reader.ReadInt32();
            // The count of 15 is fixed here. It does not follow the length of
            // CurentlyAvailableLevels.
            for (int i = 0; i < 15; i++)
            {
                localplayer.CurentlyAvailableLevels[i] = reader.ReadInt32();
            }

            localplayer.Coins = reader.ReadInt32();

            // Volumes are stored as whole steps and multiplied by 0.1f, so a stored 7 becomes
            // about 0.7.
            Game1.MusicVolume = reader.ReadInt32() * 0.1f;
            Game1.SFXVolume = reader.ReadInt32() * 0.1f;


            // SaveRevengeBattles reads its own block from this same reader, and the first-time
            // buyer value follows directly after that block.
            SaveRevengeBattles.LoadRevengeBattles(reader);
            Player.PlayerHasPurchasedFirstTimeBuyerPack = reader.ReadInt32();

            // None of these flags is read from the stream. The single-player stamina flag is
            // cleared only when stamina is enabled, and the PVP stamina flag is always cleared.
            if (Game1.g_isStaminaEnabled)
            {
                Game1.Feature_SP_Stamina_Disabled = false;
            }

            Game1.Feature_PVP_Stamina_Dasabled = false;
        }
    }
}
