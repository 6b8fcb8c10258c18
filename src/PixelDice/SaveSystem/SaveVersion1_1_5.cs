/*
 * Rebuilds player progress from a binary save by reading fields one after another from the reader,
 * in a fixed order, and writing them into the passed player, its heroes and pet monsters, and
 * static state on Player, Game1, QuestManager, DailyDungeon and SignInController. Each read moves
 * the stream forward, so the field order and value widths here must match the writer exactly; one
 * field out of step shifts every later value. Several loop counts come from the current array
 * lengths on the player, so those arrays must have the same sizes they had when the save was
 * written. Revenge battle data is read partway through by SaveRevengeBattles from the same reader,
 * and the remaining fields follow it.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using PixelDice.Quests;

namespace PixelDice.SaveSystem
{
    class SaveVersion1_1_5
    {
        /// <summary>
        /// Reads one version block from the reader's current position. When calledFromCloudSave is
        /// true, the sign-in strings are also stored as the "Ori" identity values, and the saved
        /// sign-in type is read but not applied. Both paths read the same number of strings, so the
        /// stream stays aligned either way.
        /// </summary>
        public static void LoadVersion1_1_5(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
        {
            // First value of the block, so the reader must already sit at its start.
            localplayer.UncutDiceCount = reader.ReadInt32();
            #region load Time StAMP
            long SavedTime = reader.ReadInt64();
            // FromBinary turns the 64-bit value back into a DateTime, including its Kind when it
            // was written with ToBinary.
            Game1.SaveTimeStamp = DateTime.FromBinary(SavedTime);
            #endregion
            Player.HasUsedCloudSave = reader.ReadBoolean();
            Player.IsLoggedInToGameCenterAndSollenex = reader.ReadBoolean();
            // The sign-in type string is read on both branches so the following strings line up;
            // only a local load passes it to the controller.
            if (!calledFromCloudSave)
                SignInController.mInstance.LoadSignInType(reader.ReadString());
            else
                reader.ReadString();

            // From a cloud save the four identity strings are kept as the "Ori" values and also
            // loaded as the current identity; the local branch below only loads them.
            if (calledFromCloudSave)
            {
                string id = reader.ReadString();
                string id_name = reader.ReadString();
                string id_secondayr = reader.ReadString();
                string id_name_secondary = reader.ReadString();
                SignInController.mInstance.SetOriPlayerID(id);
                SignInController.mInstance.SetOriDisplayName(id_name);
                SignInController.mInstance.SetOriSecondaryPlayerID(id_secondayr);
                SignInController.mInstance.SetOriSecondaryDisplayName(id_name_secondary);
                SignInController.mInstance.LoadPlayerID(id);
                SignInController.mInstance.LoadDisplayName(id_name);
                SignInController.mInstance.LoadSecondaryID(id_secondayr);
                SignInController.mInstance.LoadSecondaryDisplayName(id_name_secondary);
            }
            else
            {

                SignInController.mInstance.LoadPlayerID(reader.ReadString());
                SignInController.mInstance.LoadDisplayName(reader.ReadString());
                SignInController.mInstance.LoadSecondaryID(reader.ReadString());
                SignInController.mInstance.LoadSecondaryDisplayName(reader.ReadString());
            }
            Player.Metrics_UID = reader.ReadString();
            #region quests
            // Three quests follow, each stored as four ints in the order level, progress, target,
            // type, making twelve ints in all.
            PixelDice.Quests.QuestManager.Quest1_Level = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest1_ObjectiveProgressValue = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest1_ObjectiveTargetValue = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest1_ObjectiveType = reader.ReadInt32();

            PixelDice.Quests.QuestManager.Quest2_Level = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest2_ObjectiveProgressValue = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest2_ObjectiveTargetValue = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest2_ObjectiveType = reader.ReadInt32();

            PixelDice.Quests.QuestManager.Quest3_Level = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest3_ObjectiveProgressValue = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest3_ObjectiveTargetValue = reader.ReadInt32();
            PixelDice.Quests.QuestManager.Quest3_ObjectiveType = reader.ReadInt32();
            #endregion
            DailyDungeon.DailyDungeonString = reader.ReadString();
            // One int per entry, with the count taken from the array's current length rather than
            // from the stream.
            for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
            {
                localplayer.MonstersSeenOrCaptured[i] = reader.ReadInt32();
            }
            // Each sticker is one signed byte. The fallback reads the same number of single bytes
            // and casts them to sbyte, so a stored byte of 200 becomes -56.
            try
            {
                for (int i = 0; i < localplayer.MonsterStickersCollected.Length; i++)
                {
                    localplayer.MonsterStickersCollected[i] = reader.ReadSByte();
                }
            }
            catch (Exception)
            {
                for (int i = 0; i < localplayer.MonsterStickersCollected.Length; i++)
                {
                    localplayer.MonsterStickersCollected[i] = (sbyte)reader.ReadByte();
                }
            }
            #region shards
            // Seven shard counts in this fixed order: normal, rare, health, fire, forest, water,
            // very rare.
            localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32();

            localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32();

            localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32();
            #endregion

            Player.PlayerTutorialsComplete = reader.ReadInt32();
            Player.StaminaTutorialComplete = reader.ReadBoolean();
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
            // Stored as a 64-bit binary date, decoded the same way as the save timestamp.
            Player.LastUniqueDay = DateTime.FromBinary(reader.ReadInt64());
            Player.Stat_HighestAttackValue = reader.ReadInt32();

            Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
            Player.Stat_TrohyDiceGained = reader.ReadInt32();
            Player.Stat_TrophyDceLost = reader.ReadInt32();

            #region pvp ladder data
            // Each ladder value takes one byte, so it ranges from 0 to 255.
            Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();
            // Written as a double and narrowed to float here, which can lose precision.
            Player.LeaderboardShiftProgress = (float)reader.ReadDouble();
            #endregion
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


            // One signed byte per unassigned item slot, with the count taken from the array
            // length.
            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
            {
                localplayer.ItemsCollected_Unassigned[i] = reader.ReadSByte();
            }

            localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
            localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
            localplayer.Stat_TimesDied = reader.ReadInt32();
            // Stamina lives take one byte. The byte is always consumed, but when stamina is
            // disabled the value is replaced with the balance default.
            Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();
            if (!Game1.g_isStaminaEnabled)
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;

            // Both battle times are 64-bit binary dates, read in this order.
            localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
            localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());

            Player.RiskyTowerMonsterCatcherLevel = reader.ReadInt32();
            Player.RiskyTowerRewardCurrency = reader.ReadInt32();

            // Each hero's whole block is read before the next hero's, and the hero count comes
            // from the heroes array length.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {

                localplayer.heroes[i].RiskyTowerProgress = reader.ReadInt32();
                localplayer.heroes[i].AdventureProgress = reader.ReadInt32();
                localplayer.heroes[i].AdventureRewards = reader.ReadInt32();
                localplayer.heroes[i].AdventureRewardCurrency = reader.ReadInt32();

                localplayer.heroes[i].skin_Appearance = reader.ReadByte();
                localplayer.heroes[i].battledata.CaptureDice = reader.ReadInt32();
                localplayer.heroes[i].PremiumMonsterSlotsPurchased = reader.ReadInt32();
                #region colours
                // The colour is reset to zero and then its components are filled from three
                // doubles, narrowed to float.
                localplayer.heroes[i].battledata.SecondaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[i].battledata.SecondaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[i].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[i].battledata.SecondaryColour.Z = (float)reader.ReadDouble();
                localplayer.heroes[i].TertiaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[i].TertiaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[i].TertiaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[i].TertiaryColour.Z = (float)reader.ReadDouble();
                #endregion colours
                // Exactly four active dice per hero, each an int cast to DiceType.
                for (int a = 0; a < 4; a++)
                {

                    localplayer.heroes[i].battledata.ActiveDiceList[a] = (DiceType)reader.ReadInt32();

                }

                // Hero dice status entries hold two ints each (status, slot). Pet entries below
                // hold four, so the two layouts are not interchangeable.
                for (int b = 0; b < localplayer.heroes[i].battledata.sDiceStatus.Length; b++)
                {

                    localplayer.heroes[i].battledata.sDiceStatus[b].dicestatus = (DiceStatus)reader.ReadInt32();
                    localplayer.heroes[i].battledata.sDiceStatus[b].SlotAssignedTo = reader.ReadInt32();

                }

                // Four held items. SetUpItem runs straight after each ID is set so the item is
                // prepared from that ID.
                for (int c = 0; c < 4; c++)
                {

                    localplayer.heroes[i].battledata.itemsheld.items[c].ItemID = reader.ReadInt32();
                    localplayer.heroes[i].battledata.itemsheld.items[c].SetUpItem();

                }
                localplayer.heroes[i].battledata.CurrentXPLevel = reader.ReadInt32();
                localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                localplayer.heroes[i].battledata.NumberOfUnlockedDice = reader.ReadInt32();
                localplayer.heroes[i].battledata.MaxHealth = reader.ReadInt32();
                // The health bar is rebuilt from MaxHealth, so MaxHealth must be read before this
                // line.
                localplayer.heroes[i].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[i].battledata.MaxHealth);
                localplayer.heroes[i].Stat_DiceRolled = reader.ReadInt32();
                localplayer.heroes[i].Stat_EnemiesKilled = reader.ReadInt32();
                localplayer.heroes[i].Stat_EnemiesCaptured = reader.ReadInt32();
                localplayer.heroes[i].Stat_MultiplayerBattles = reader.ReadInt32();
                localplayer.heroes[i].Stat_RollingRoundsCompleted = reader.ReadInt32();
                localplayer.heroes[i].Stat_TotalATtackPointsRolled = reader.ReadInt32();
                // Called once the hero's level, dice and item fields above are all loaded.
                localplayer.heroes[i].CalculateStats();



                // One int per party slot, indexing into PetMonsters.
                for (int d = 0; d < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; d++)
                {

                    localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[d] = reader.ReadInt32();

                }


                // Every pet slot is read in full, including empty ones, so the byte layout is the
                // same whatever the slot holds.
                for (int e = 0; e < localplayer.heroes[i].PetMonsters.Length; e++)
                {

                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.MonsterGrowthScale = (float)reader.ReadDouble();
                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.CaptureDice = reader.ReadInt32();

                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour = new Vector3(0, 0, 0);
                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour.X = (float)reader.ReadDouble();
                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.SecondaryColour.Z = (float)reader.ReadDouble();

                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.CurrentXPLevel = reader.ReadInt32();
                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                    localplayer.heroes[i].PetMonsters[e].MonsterID = reader.ReadInt32();
                    localplayer.heroes[i].PetMonsters[e].MaxHealth = reader.ReadInt32();
                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.NumberOfUnlockedDice = reader.ReadInt32();
                    // A fresh four-entry dice list is created before filling, replacing any list
                    // the pet already had.
                    localplayer.heroes[i].PetMonsters[e].petmonster.battledata.ActiveDiceList = new DiceType[4];

                    for (int f = 0; f < 4; f++)
                    {

                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.ActiveDiceList[f] = (DiceType)reader.ReadInt32();

                    }


                    // Pet dice status entries hold four ints each: status, slot, dice level and XP
                    // within that level.
                    for (int g = 0; g < localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus.Length; g++)
                    {

                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus[g].dicestatus = (DiceStatus)reader.ReadInt32();
                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus[g].SlotAssignedTo = reader.ReadInt32();
                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus[g].DiceLevel = reader.ReadInt32();
                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.sDiceStatus[g].DiceXP_ThisLevel = reader.ReadInt32();

                    }

                    for (int h = 0; h < 4; h++)
                    {

                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.itemsheld.items[h].ItemID = reader.ReadInt32();
                        localplayer.heroes[i].PetMonsters[e].petmonster.battledata.itemsheld.items[h].SetUpItem();

                    }
                    // The rank is the last field of a pet record; the next pet record, or the hero
                    // unlock step, follows.
                    localplayer.heroes[i].PetMonsters[e].petmonster.Rank_WorstZero_S5 = reader.ReadInt32();

                    // A MonsterID of -1 marks an empty slot, which keeps its loaded fields but
                    // skips the post-load setup.
                    if (localplayer.heroes[i].PetMonsters[e].MonsterID != -1)
                    {

                        localplayer.heroes[i].PetMonsters[e].SetMonstersUpAfterDataLoad();
                    }

                }
                // Runs after all of this hero's pets are loaded.
                localplayer.heroes[i].SetUpUnlocksAfterLoad();

            }
            Player.LevelsPlayed = reader.ReadInt32();

            // One byte per area for completed levels, then one byte per area for unlocked levels,
            // each array sized by its current length.
            for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++)
            {
                Player.CompletedLevelsPerArea[i] = reader.ReadByte();
            }
            for (int i = 0; i < Player.UnlockedLevelsPerArea.Length; i++)
            {
                Player.UnlockedLevelsPerArea[i] = reader.ReadByte();
            }
            localplayer.HighestLevelReachedInRiskyTower = reader.ReadInt32();
            // A fixed count of 15 ints, independent of the array's length.
            for (int i = 0; i < 15; i++)
            {
                localplayer.CurentlyAvailableLevels[i] = reader.ReadInt32();
            }
            localplayer.Coins = reader.ReadInt32();

            // Volumes are stored as whole-number tenths, so a stored 7 gives 0.7f.
            Game1.MusicVolume = reader.ReadInt32() * 0.1f;
            Game1.SFXVolume = reader.ReadInt32() * 0.1f;

            // The revenge battle loader reads its own section from the same reader, which must end
            // where the following int begins.
            SaveRevengeBattles.LoadRevengeBattles(reader);



            // Stored as an int.
            Player.PlayerHasPurchasedFirstTimeBuyerPack= reader.ReadInt32();
            // The single-player stamina flag is cleared only when stamina is enabled, while the
            // PVP stamina flag on the next line is cleared on every load.
            if (Game1.g_isStaminaEnabled)
            {
                Game1.Feature_SP_Stamina_Disabled = false;
            }
            Game1.Feature_PVP_Stamina_Dasabled = false;

        }
    }
}
