/*
 * Restores a version 1.11 save from a BinaryReader into the local player object and into static
 * game state on Player, QuestManager, Game1, DailyDungeon and the sign-in controller. The single
 * loader reads every field strictly in sequence with no markers or lengths in the stream, so its
 * read order must match the writer exactly; one extra or missing read shifts every later value.
 * The cloud flag changes only the sign-in section near the start, and both modes consume the same
 * number of strings there. After that come fixed and array-sized blocks for stats, heroes and pet
 * monsters, then revenge battles through SaveRevengeBattles on the same reader, and the stamina
 * feature flags are set last.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Quests;

namespace PixelDice.SaveSystem
{
    class SaveVersion_1_11
    {

        /// <summary>
        /// Most loop counts come from the lengths of arrays already allocated on localplayer and
        /// its heroes, not from the stream, so those arrays must exist and match the sizes used
        /// when the data was written. Reading past the end of the stream makes BinaryReader throw
        /// EndOfStreamException, which leaves whatever was already assigned in place.
        /// </summary>
        public static void LoadVersion_1_11(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false)
        {
            // The Int64 is in DateTime.ToBinary form, so FromBinary restores both the ticks and
            // the DateTimeKind.
            Int64 temp_a = reader.ReadInt64();
            Game1.SaveTimeStamp = DateTime.FromBinary(temp_a);

            Player.IsLoggedInToGameCenterAndSollenex = reader.ReadBoolean();

            // Both branches read exactly one string here, which keeps the stream position the same
            // for phone and cloud loads.
            if (!calledFromCloudSave)
            {//this data only gets loaded from the 'phone', it records the sign on method last used.
                SignInController.mInstance.LoadSignInType(reader.ReadString());
            }
            else
            {
                //read off to stream the backup file was saved to.
                string spacer = reader.ReadString();
            }

            // Cloud mode reads the four identity strings into locals first, in the order primary
            // ID, display name, secondary ID, secondary display name, so the same values can go to
            // both the original-identity setters and the current-identity setters.
            if (calledFromCloudSave == true)
            {
                string cloudPlayerID = reader.ReadString();
                string cloudPlayerdisplayname = reader.ReadString();
                //for game center, the second one is always blank, but it makes code reusability a lot easier.
                string cloudsecondaryPlayerID = reader.ReadString();
                string cloudsecondaryPlayerdisplayname = reader.ReadString();

                SignInController.mInstance.SetOriPlayerID(cloudPlayerID);
                SignInController.mInstance.SetOriDisplayName(cloudPlayerdisplayname);
                SignInController.mInstance.SetOriSecondaryPlayerID(cloudsecondaryPlayerID);
                SignInController.mInstance.SetOriSecondaryDisplayName(cloudsecondaryPlayerdisplayname);

                SignInController.mInstance.LoadPlayerID(cloudPlayerID);
                SignInController.mInstance.LoadDisplayName(cloudPlayerdisplayname);
                SignInController.mInstance.LoadSecondaryID(cloudsecondaryPlayerID);
                SignInController.mInstance.LoadSecondaryDisplayName(cloudsecondaryPlayerdisplayname);
            }
            else
            {
                // Phone mode reads the same four strings in the same order, but only into the
                // current-identity setters; the original-identity values are left as they were.
                SignInController.mInstance.LoadPlayerID(reader.ReadString());
                SignInController.mInstance.LoadDisplayName(reader.ReadString());
                SignInController.mInstance.LoadSecondaryID(reader.ReadString());
                SignInController.mInstance.LoadSecondaryDisplayName(reader.ReadString());
            }

            Player.Metrics_UID = reader.ReadString();
            // Three quest slots follow, each four Int32 values in the order level, progress,
            // target, type, for 48 bytes in all.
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

            localplayer.UncutDiceCount = reader.ReadInt32();
            // One Int32 per entry, with the count taken from the array in memory; a save written
            // with a different length would misalign everything after it.
            for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
            {
                localplayer.MonstersSeenOrCaptured[i] = reader.ReadInt32();
            }
            // Seven shard counts in fixed order: normal, rare, health, fire, forest, water, very
            // rare.
            localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32();
            localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32();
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
            // Stored as a ToBinary Int64, like the save timestamp above.
            Player.LastUniqueDay = DateTime.FromBinary(reader.ReadInt64());
            Player.Stat_HighestAttackValue = reader.ReadInt32();
            Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
            Player.Stat_TrohyDiceGained = reader.ReadInt32();
            Player.Stat_TrophyDceLost = reader.ReadInt32();
            // Each ladder value is a single byte, so it holds 0 to 255.
            Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();//status of the odd ones on the ladder, the other ones are copies of the preveious ladder
            Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();
            // Written as an 8-byte double and narrowed to float on load, so any extra precision is
            // dropped.
            Player.LeaderboardShiftProgress = (float)reader.ReadDouble();
            Player.Stat_AllTimeDiceBuilt=reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencyCollected=reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencySpent=reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencypurchased=reader.ReadInt32();
            Player.Stat_SoftCurrencyPurchased=reader.ReadInt32();
            Player.stat_total_spent_in_usd=reader.ReadInt32();
            Player.Stat_NumberOfTimesEnhanced=reader.ReadInt32();
            Player.Stat_NumberOfTimesSameMonsterEnhanced=reader.ReadInt32();
            Player.Stat_HighestLevelMonsterTrainedTo=reader.ReadInt32();
            Player.Stat_NumSmashDice=reader.ReadInt32();
            Player.Stat_UncutDicePurchasedWithIAP=reader.ReadInt32();
            Player.Stat_UncutDiceAllTimeSpent=reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesPlayed=reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesLost=reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesWon = reader.ReadInt32();


            // One signed byte per entry, so each value is limited to -128 to 127.
            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; i++)
            {
                localplayer.ItemsCollected_Unassigned[i] = reader.ReadSByte();
            }
            localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
            localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
            localplayer.Stat_TimesDied = reader.ReadInt32();

            // The byte is always read, even when it is then replaced, so that the stream stays
            // aligned for the fields after it.
            Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();
            if (!(Game1.g_isStaminaEnabled))
            {//should never happen, but if for some reason this cloud backup was saved from a logged out test version, don't let then get stamina help
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }
            // Both battle times are ToBinary Int64 values.
            localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
            localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());
            // Each hero's block has a variable size that depends on its dice status count, party
            // slot count and pet monster count, all taken from arrays in memory.
            for (int o = 0; o < localplayer.heroes.Length; o++)
            {
                localplayer.heroes[o].skin_Appearance = reader.ReadByte();
                localplayer.heroes[o].battledata.CaptureDice = reader.ReadInt32();
                localplayer.heroes[o].PremiumMonsterSlotsPurchased = reader.ReadInt32();
                // Each colour is three doubles narrowed to float, 24 bytes per colour in the
                // stream.
                localplayer.heroes[o].battledata.SecondaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[o].battledata.SecondaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[o].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[o].battledata.SecondaryColour.Z = (float)reader.ReadDouble();
                localplayer.heroes[o].TertiaryColour = new Vector3(0, 0, 0);
                localplayer.heroes[o].TertiaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[o].TertiaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[o].TertiaryColour.Z = (float)reader.ReadDouble();
                // Exactly four dice are read whatever the list's length, so the hero's
                // ActiveDiceList must already hold at least four entries; each Int32 is cast
                // straight to DiceType.
                for (int i = 0; i < 4; i++)
                {
                    localplayer.heroes[o].battledata.ActiveDiceList[i] = (DiceType)reader.ReadInt32();
                }
                // Hero dice slots store two Int32 values each, status and assigned slot; pet slots
                // below store four.
                for (int s = 0; s < localplayer.heroes[o].battledata.sDiceStatus.Length; s++)
                {
                    localplayer.heroes[o].battledata.sDiceStatus[s].dicestatus = (DiceStatus)reader.ReadInt32();
                    localplayer.heroes[o].battledata.sDiceStatus[s].SlotAssignedTo = reader.ReadInt32();
                }
                // Four held items; SetUpItem runs right after each ItemID is set, so each item is
                // configured from the ID just loaded.
                for (int h = 0; h < 4; h++)
                {
                    localplayer.heroes[o].battledata.itemsheld.items[h].ItemID = reader.ReadInt32();
                    localplayer.heroes[o].battledata.itemsheld.items[h].SetUpItem();
                }
                localplayer.heroes[o].battledata.CurrentXPLevel = reader.ReadInt32();
                localplayer.heroes[o].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                localplayer.heroes[o].battledata.NumberOfUnlockedDice = reader.ReadInt32();
                localplayer.heroes[o].battledata.MaxHealth = reader.ReadInt32();
                // The health bar is rebuilt from MaxHealth, so this line has to stay after the
                // MaxHealth read.
                localplayer.heroes[o].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[o].battledata.MaxHealth);
                localplayer.heroes[o].Stat_DiceRolled = reader.ReadInt32();
                localplayer.heroes[o].Stat_EnemiesKilled = reader.ReadInt32();
                localplayer.heroes[o].Stat_EnemiesCaptured = reader.ReadInt32();
                localplayer.heroes[o].Stat_MultiplayerBattles = reader.ReadInt32();
                localplayer.heroes[o].Stat_RollingRoundsCompleted = reader.ReadInt32();
                localplayer.heroes[o].Stat_TotalATtackPointsRolled = reader.ReadInt32();
                // CalculateStats runs once all of the hero's XP, dice and stat fields are loaded
                // and before its pets are read.
                localplayer.heroes[o].CalculateStats();
                for (int k = 0; k < localplayer.heroes[o].PetMonstersAssignToParty_IndexFromPetMonsters.Length; k++)
                {
                    localplayer.heroes[o].PetMonstersAssignToParty_IndexFromPetMonsters[k] = reader.ReadInt32();
                }
                // Every pet slot is read in full, including empty ones, because the stream holds a
                // record for each slot.
                for (int x = 0; x < localplayer.heroes[o].PetMonsters.Length; x++)
                {
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.MonsterGrowthScale = (float)reader.ReadDouble();
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.CaptureDice = reader.ReadInt32();
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.SecondaryColour = new Vector3(0, 0, 0);
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.SecondaryColour.X = (float)reader.ReadDouble();
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.SecondaryColour.Z = (float)reader.ReadDouble();
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.CurrentXPLevel = reader.ReadInt32();
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                    // MonsterID and MaxHealth belong to the slot itself, while the other fields go
                    // to the contained petmonster's battle data.
                    localplayer.heroes[o].PetMonsters[x].MonsterID = reader.ReadInt32();
                    localplayer.heroes[o].PetMonsters[x].MaxHealth = reader.ReadInt32();
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.NumberOfUnlockedDice = reader.ReadInt32();
                    // Unlike the hero, the pet gets a new four-element dice array before its four
                    // dice are read, so the reads below cannot run out of room.
                    localplayer.heroes[o].PetMonsters[x].petmonster.battledata.ActiveDiceList = new DiceType[4];
                    for (int i = 0; i < 4; i++)
                    {
                        localplayer.heroes[o].PetMonsters[x].petmonster.battledata.ActiveDiceList[i] = (DiceType)reader.ReadInt32();
                    }
                    // Pet dice slots store four Int32 values each: status, assigned slot, dice
                    // level and XP within that level.
                    for (int s = 0; s < localplayer.heroes[o].PetMonsters[x].petmonster.battledata.sDiceStatus.Length; s++)
                    {
                        localplayer.heroes[o].PetMonsters[x].petmonster.battledata.sDiceStatus[s].dicestatus = (DiceStatus)reader.ReadInt32();
                        localplayer.heroes[o].PetMonsters[x].petmonster.battledata.sDiceStatus[s].SlotAssignedTo = reader.ReadInt32();
                        localplayer.heroes[o].PetMonsters[x].petmonster.battledata.sDiceStatus[s].DiceLevel = reader.ReadInt32();
                        localplayer.heroes[o].PetMonsters[x].petmonster.battledata.sDiceStatus[s].DiceXP_ThisLevel = reader.ReadInt32();
                    }
                    for (int h = 0; h < 4; h++)
                    {
                        // As with the hero, each held item is set up immediately after its ID is
                        // assigned.
                        localplayer.heroes[o].PetMonsters[x].petmonster.battledata.itemsheld.items[h].ItemID = reader.ReadInt32();
                        localplayer.heroes[o].PetMonsters[x].petmonster.battledata.itemsheld.items[h].SetUpItem();
                    }
                    localplayer.heroes[o].PetMonsters[x].petmonster.Rank_WorstZero_S5 = reader.ReadInt32();
                    // A MonsterID of -1 marks an empty slot; its bytes have already been read
                    // above, but set-up is skipped for it.
                    if (localplayer.heroes[o].PetMonsters[x].MonsterID != -1)
                    {
                        localplayer.heroes[o].PetMonsters[x].SetMonstersUpAfterDataLoad();
                    }
                }
                // Unlocks are set up only after all of the hero's pets are loaded.
                localplayer.heroes[o].SetUpUnlocksAfterLoad();
            }
            Player.LevelsPlayed = reader.ReadInt32();
            // One byte per area for completed levels, then one byte per area for unlocked levels,
            // each sized by its own array.
            for (int i = 0; i < Player.CompletedLevelsPerArea.Length; i++)
            {
                Player.CompletedLevelsPerArea[i] = reader.ReadByte();
            }
            for (int i = 0; i < Player.UnlockedLevelsPerArea.Length; i++)
            {
                Player.UnlockedLevelsPerArea[i] = reader.ReadByte();
            }
            localplayer.HighestLevelReachedInRiskyTower = reader.ReadInt32();
            // A fixed 15 Int32 values are read here, not the array's length, so
            // CurentlyAvailableLevels needs at least 15 entries.
            for (int i = 0; i < 15; i++)
            {
                localplayer.CurentlyAvailableLevels[i] = reader.ReadInt32();
            }
            localplayer.Coins = reader.ReadInt32();
            // Volumes are stored as whole tenths; for example a stored 7 becomes 0.7f and 10
            // becomes 1.0f.
            Game1.MusicVolume = reader.ReadInt32() * 0.1f;
            Game1.SFXVolume = reader.ReadInt32() * 0.1f;


            // Revenge battles read from the same reader at this point, so their data sits between
            // the SFX volume and the first-time buyer pack value in the stream.
            SaveRevengeBattles.LoadRevengeBattles(reader);
            Player.PlayerHasPurchasedFirstTimeBuyerPack = reader.ReadInt32();

            // The single-player stamina flag is cleared only when stamina is enabled and is
            // otherwise left unchanged, while the PVP stamina flag below is always cleared.
            if (Game1.g_isStaminaEnabled)
            {//unlock the stamina flags if relevant
                Game1.Feature_SP_Stamina_Disabled = false;
            }
            Game1.Feature_PVP_Stamina_Dasabled = false;
        }




    }
}
