/*
 * Writes the player's whole save state to a BinaryWriter as one flat run of fields with no tags.
 * SaveGame calls each part writer in a fixed order. Each part writes primitives taken from static
 * state on Player, QuestManager, Game1 and other classes, or from the localplayer instance. Only a
 * few variable lists carry a length or count, so a loader must read the same types in exactly this
 * order, and adding, removing or reordering a write changes the format. A few writers also change
 * live state while saving, and the later parts hand the stream to other objects, some with a
 * matching Load method here.
 */
using System;
using System.IO;
using PixelDice.Coppa;
using PixelDice.Quests;
using PixelDice.ShopInterirors.CinemaUI;

namespace PixelDice.SaveSystem
{
    public static class SaveGameUtil
    {
        /// <summary>
        /// Matches the signature shared by most part writers, so they can be stored in
        /// SaveFunctions.
        /// </summary>
        private delegate void SavePartDelegate(BinaryWriter writer, Player localplayer);

        /// <summary>
        /// Lists the part writers from SaveUncutDiceCount through Save1159 in the same order
        /// SaveGame calls them. SaveGame calls the methods directly and does not loop over this
        /// array, so later parts such as Save1160 onward appear only in SaveGame. SaveCryoEvo_1163
        /// takes only a writer, so it does not fit this delegate.
        /// </summary>
        private static SavePartDelegate[] SaveFunctions = new SavePartDelegate[]
        {
            SaveUncutDiceCount,
            SaveVallidators,
            SaveDateTime,
            SaveSignInType,
            SavePlayerID,
            Metrics_UIDAndQuestData,
            SaveDailyDungeonString,
            SaveDataForMonsterCatcherAndBuldings,
            SaveMonsterSeenOrCaptured,
            SaveDiceShardInventory,
            SaveStats,
            SavePlayerTutorialProgres,
            SaveMonsterHunterPredictions,
            SaveHeroes,
            SaveLevelProgression,
            SaveAudioLevel,
            SaveAudioBattleRecords,
            SaveV116Variables,
            SaveCinemaData,
            SaveClothesData,
            Save1156,
            Save1158,
            Save1159
        };

        /// <summary>
        /// The order of these calls is the file layout. Each call appends to the stream where the
        /// previous one stopped, so a reader that consumes one field too many or too few misreads
        /// every part after it.
        /// </summary>
        public static void SaveGame(BinaryWriter writer, Player localplayer)
        {
            SaveUncutDiceCount(writer, localplayer);
            SaveVallidators(writer, localplayer);
            SaveDateTime(writer, localplayer);
            SaveSignInType(writer, localplayer);
            SavePlayerID(writer, localplayer);
            Metrics_UIDAndQuestData(writer, localplayer);
            SaveDailyDungeonString(writer, localplayer);
            SaveDataForMonsterCatcherAndBuldings(writer, localplayer);
            SaveMonsterSeenOrCaptured(writer, localplayer);
            SaveDiceShardInventory(writer, localplayer);
            SaveStats(writer, localplayer);
            SavePlayerTutorialProgres(writer, localplayer);
            SaveMonsterHunterPredictions(writer, localplayer);
            SaveHeroes(writer, localplayer);
            SaveLevelProgression(writer, localplayer);
            SaveAudioLevel(writer, localplayer);
            SaveAudioBattleRecords(writer, localplayer);
            SaveV116Variables(writer, localplayer);
            SaveCinemaData(writer, localplayer);
            SaveClothesData(writer, localplayer);
            Save1156(writer, localplayer);
            Save1158(writer, localplayer);
            Save1159(writer, localplayer);
            Save1160(writer, localplayer);
            Save1161(writer, localplayer);
            Save1162(writer, localplayer);
            SaveCryoEvo_1163(writer);
            Save1164(writer, localplayer);
        }

        public static void SaveUncutDiceCount(BinaryWriter writer, Player localplayer)
        {
            writer.Write(localplayer.UncutDiceCount);
        }

        public static void SaveVallidators(BinaryWriter writer, Player localplayer) //Was in Player Level start
        {
            // The three validator values come straight after the uncut dice count. They are
            // static, so localplayer is not used here.
            writer.Write(Player.UncutDiceVallidator);
            writer.Write(Player.CoinVallidator);
            writer.Write(Player.PhoenixVallidator);
        }

        public static void SaveDateTime(BinaryWriter writer, Player localplayer)
        {
            bool madeCorrect;
            // Takes the server-corrected time only when the correction succeeded. Otherwise
            // Game1.SaveTimeStamp keeps its previous value, and that older stamp is written again.
            DateTime dt = localplayer.stats.GetServerCorrectDateTime(out madeCorrect, false);
            if (madeCorrect)
            {
                Game1.SaveTimeStamp = dt;
            }
            // ToBinary packs the ticks and DateTimeKind into one long, so DateTime.FromBinary
            // restores it. The other timestamps in this file use the same encoding.
            writer.Write(Game1.SaveTimeStamp.ToBinary());
        }

        public static void SaveSignInType(BinaryWriter writer, Player localplayer)
        {
            writer.Write(Player.HasUsedCloudSave);
            writer.Write(Player.IsLoggedInToGameCenterAndSollenex);
            // SignInController.mInstance must be set before saving, because calling an instance
            // method through a null field throws NullReferenceException and stops the save partway
            // through the stream.
            writer.Write(SignInController.mInstance.GetSignInType());
        }
        public static void SavePlayerID(BinaryWriter writer, Player localplayer)
        {
            // Writes four identity values from the sign-in singleton, always in this order:
            // primary ID, display name, secondary ID, secondary display name.
            writer.Write(SignInController.mInstance.GetPlayerID());
            writer.Write(SignInController.mInstance.GetDisplayName());
            writer.Write(SignInController.mInstance.GetSecondaryID());
            writer.Write(SignInController.mInstance.GetSecondaryDisplayName());
        }

        public static void Metrics_UIDAndQuestData(BinaryWriter writer, Player localplayer)
        {
            // After the metrics UID, each of the three quests takes four fields in this order:
            // level, objective progress, target, type. The quests' extra values are written later,
            // in SaveCinemaData.
            writer.Write(Player.Metrics_UID);
            writer.Write(QuestManager.Quest1_Level);
            writer.Write(QuestManager.Quest1_ObjectiveProgressValue);
            writer.Write(QuestManager.Quest1_ObjectiveTargetValue);
            writer.Write(QuestManager.Quest1_ObjectiveType);
            writer.Write(QuestManager.Quest2_Level);
            writer.Write(QuestManager.Quest2_ObjectiveProgressValue);
            writer.Write(QuestManager.Quest2_ObjectiveTargetValue);
            writer.Write(QuestManager.Quest2_ObjectiveType);
            writer.Write(QuestManager.Quest3_Level);
            writer.Write(QuestManager.Quest3_ObjectiveProgressValue);
            writer.Write(QuestManager.Quest3_ObjectiveTargetValue);
            writer.Write(QuestManager.Quest3_ObjectiveType);
        }

        public static void SaveDailyDungeonString(BinaryWriter writer, Player localplayer)
        {
            writer.Write(DailyDungeon.DailyDungeonString);
        }

        public static void SaveDataForMonsterCatcherAndBuldings(BinaryWriter writer, Player localplayer)
        {
            //Constructions
            for (int n = 0; n < Player.BuildingConstructionLevel.Length; n++)
            {
                // Fixed-size arrays such as this one are written without a length prefix. The
                // reader must already know each array's length, so resizing the array makes saves
                // written before the change unreadable.
                writer.Write(Player.BuildingConstructionLevel[n]);
            }
            writer.Write(Player.NumberOfBuildingPiecesStored);
            //monstercatcher
            for (int n = 0; n < Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; n++)
            {
                writer.Write(Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased[n]);
            }
            for (int n = 0; n < Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; n++)
            {
                writer.Write(Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar[n]);
            }
            // The stored-monster list varies in size, so its count is written first. Save1156 and
            // SaveCryoEvo_1163 each write more fields for the same list without repeating the
            // count. The list must therefore not change size between these calls within one
            // SaveGame.
            writer.Write(Player.MonsterCatcherMonstersStored.Count);
            for (int n = 0; n < Player.MonsterCatcherMonstersStored.Count; n++)
            {
                writer.Write(Player.MonsterCatcherMonstersStored[n].MonsterID);
                // Colour components are widened to double, so each takes 8 bytes whatever their
                // in-memory type is.
                writer.Write((double)Player.MonsterCatcherMonstersStored[n].SecondaryColour.X);
                writer.Write((double)Player.MonsterCatcherMonstersStored[n].SecondaryColour.Y);
                writer.Write((double)Player.MonsterCatcherMonstersStored[n].SecondaryColour.Z);
                writer.Write(Player.MonsterCatcherMonstersStored[n].CaptureDiceStored);
                // Each monster's dice-unlock array gets its own length prefix, unlike the fixed
                // arrays above. Monsters can therefore have different dice counts.
                writer.Write(Player.MonsterCatcherMonstersStored[n].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length);
                for (int j = 0; j < Player.MonsterCatcherMonstersStored[n].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; j++)
                {
                    writer.Write(Player.MonsterCatcherMonstersStored[n].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[j]);
                }
                writer.Write(Player.MonsterCatcherMonstersStored[n].HeroTypeThatCaptyredIt);
                writer.Write(Player.MonsterCatcherMonstersStored[n].XPLevel);
                writer.Write(Player.MonsterCatcherMonstersStored[n].XPProgressInToThisLevel);
            }
        }

        public static void SaveMonsterSeenOrCaptured(BinaryWriter writer, Player localplayer)
        {
            // Seen-or-captured flags and stickers are two arrays written back to back with no
            // lengths. The reader splits them by their known sizes.
            for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
            {
                writer.Write(localplayer.MonstersSeenOrCaptured[i]);
            }
            for (int i = 0; i < localplayer.MonsterStickersCollected.Length; i++)
            {
                writer.Write(localplayer.MonsterStickersCollected[i]);
            }
        }

        public static void SaveDiceShardInventory(BinaryWriter writer, Player localplayer)
        {
            // Seven shard counts in a fixed order. Adding a shard type means adding a write here
            // and a matching read at the same place.
            writer.Write(localplayer.DiceShardInventory.NormalShardCount);
            writer.Write(localplayer.DiceShardInventory.RareShardCount);
            writer.Write(localplayer.DiceShardInventory.HealthShardCount);
            writer.Write(localplayer.DiceShardInventory.FireShardCount);
            writer.Write(localplayer.DiceShardInventory.ForestShardCount);
            writer.Write(localplayer.DiceShardInventory.WaterShardCount);
            writer.Write(localplayer.DiceShardInventory.VeryRareShardCount);
        }

        public static void SaveStats(BinaryWriter writer, Player localplayer)
        {
            writer.Write(Player.LastRecievedLeaderboardTier);
            writer.Write(Player.PlayerTutorialsComplete);
            writer.Write(Player.StaminaTutorialComplete);
            writer.Write(Player.AchievementReached_TrainMonsterToLevel30);
            writer.Write(Player.ShopItems_PheonixUp_UpgradeLevelLevel);
            writer.Write(Player.ShopItems_PhoenixUpItemsStored);
            writer.Write(Player.ShopItems_MonsterCatcher_UpgradeLevelLevel);
            writer.Write(Player.TrophyDiceCount);
            writer.Write(Player.ConsecutivePVPWins);
            writer.Write(Player.Stat_AllTime_TotalTrophieDiceStolenFromLocalPlayer);
            writer.Write(Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers);
            writer.Write(Player.MonstersCaught_AllTimeCount);
            writer.Write(Player.Stat_AllTime_MultiplayerGamesWon);
            writer.Write(Player.Stat_AllTime_MultiplayerGamesLost);
            writer.Write(Player.Stat_UniqueDaysLoggedIn);
            writer.Write(Player.StatNumberOfMonstersSetFree_Released);
            // LastUniqueDay is stored as a ToBinary long in the middle of the stats block, between
            // two counters.
            writer.Write(Player.LastUniqueDay.ToBinary());
            writer.Write(Player.Stat_HighestAttackValue);
            writer.Write(Player.Stat_AllTime_MultiplayerGamesPlayed);
            writer.Write(Player.Stat_TrohyDiceGained);
            writer.Write(Player.Stat_TrophyDceLost);
            writer.Write(Player.Progress_PVP_Tree_Ladder0);
            writer.Write(Player.Progress_PVP_Tree_Ladder1);
            writer.Write(Player.Progress_PVP_Tree_Ladder2);
            writer.Write(Player.Progress_PVP_Tree_Ladder3);

            writer.Write(Player.Stat_AllTimeDiceBuilt);

            writer.Write(Player.Stat_AllTimeSoftCurrencyCollected);
            writer.Write(Player.Stat_AllTimeSoftCurrencySpent);
            writer.Write(Player.Stat_AllTimeSoftCurrencypurchased);
            writer.Write(Player.Stat_SoftCurrencyPurchased);
            // Cast to double so the spend total always takes 8 bytes. A reader must read a double
            // here whatever type the field has.
            writer.Write((double)Player.stat_total_spent_in_usd);
            writer.Write(Player.Stat_NumberOfTimesEnhanced);
            writer.Write(Player.Stat_NumberOfTimesSameMonsterEnhanced);

            writer.Write(Player.Stat_HighestLevelMonsterTrainedTo);
            writer.Write(Player.Stat_NumSmashDice);
            writer.Write(Player.Stat_UncutDicePurchasedWithIAP);
            writer.Write(Player.Stat_UncutDiceAllTimeSpent);
            writer.Write(Player.Stat_AllTime_SinglePlayerGamesPlayed);
            writer.Write(Player.Stat_AllTime_SinglePlayerGamesLost);
            writer.Write(Player.Stat_AllTime_SinglePlayerGamesWon);
            writer.Write((double)Player.LeaderboardShiftProgress);
            //items
            for (int n = 0; n < localplayer.ItemsCollected_Unassigned.Length; n++)
            {
                // The unassigned items array is written without a length, like the other fixed
                // arrays.
                writer.Write(localplayer.ItemsCollected_Unassigned[n]);
            }
            //risky tower features
            {
                // Both risky tower arrays are written with their lengths first, so the reader can
                // take their size from the stream instead of the current array size.
                int length = Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length;
                writer.Write(length);
                for (int n = 0; n < Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length; n++)
                {
                    writer.Write(Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[n]);
                }
            }
            {
                int length = Player.RiskyTowerFlags_LevelsForEachSpecial.Length;
                writer.Write(length);
                for (int n = 0; n < Player.RiskyTowerFlags_LevelsForEachSpecial.Length; n++)
                {
                    writer.Write(Player.RiskyTowerFlags_LevelsForEachSpecial[n]);
                }
            }
            writer.Write(Player.RiskyTowerFlagPosition);
            writer.Write(Player.ArenaHasBeenRevealed);
            writer.Write(Player.RiskyTowerRevealed);

            // These three stats come from the localplayer instance, not from static Player fields,
            // and close the stats block.
            writer.Write(localplayer.Stat_TotalEnemiesKilled);
            writer.Write(localplayer.Stat_TotalDiceRolled);
            writer.Write(localplayer.Stat_TimesDied);
        }

        public static void SavePlayerTutorialProgres(BinaryWriter writer, Player localplayer)
        {
            for (int n = 0; n < Player.TutorialsCompletedArray.Length; n++)
            {
                writer.Write(Player.TutorialsCompletedArray[n]);
            }
        }

        public static void SaveMonsterHunterPredictions(BinaryWriter writer, Player localplayer)
        {
            // Only the outer count is written. Each prediction's TheFuture list is written without
            // its own count, so the reader must know every inner length. For example, 2
            // predictions with 3 entries each give the count 2 followed by 6 values.
            writer.Write(Player.monsterhunterpredictions.Count);
            for (int n = 0; n < Player.monsterhunterpredictions.Count; n++)
            {
                for (int j = 0; j < Player.monsterhunterpredictions[n].TheFuture.Count; j++)
                {
                    writer.Write(Player.monsterhunterpredictions[n].TheFuture[j]);
                }
            }
        }

        public static void SaveHeroes(BinaryWriter writer, Player localplayer)
        {
            // With stamina disabled, the live single-player life count is reset to
            // GameBalanceStats.StaminaLives before it is written. Saving therefore also changes
            // game state.
            if (!Game1.g_isStaminaEnabled)
            {
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }
            writer.Write(Player.StaminaLifeCount_SinglePlayer);
            writer.Write(localplayer.TimeLastBattleEnded.ToBinary());
            writer.Write(localplayer.TimeSinceLastPVPBattle.ToBinary());
            writer.Write(Player.RiskyTowerMonsterCatcherLevel);
            writer.Write(Player.RiskyTowerRewardCurrency);

            // The heroes array has no length prefix. Each hero block has a fixed layout, then its
            // pet monsters follow.
            for (int n = 0; n < localplayer.heroes.Length; n++)
            {
                writer.Write(localplayer.heroes[n].RiskyTowerProgress);
                writer.Write(localplayer.heroes[n].AdventureProgress);
                writer.Write(localplayer.heroes[n].AdventureRewards);
                writer.Write(localplayer.heroes[n].AdventureRewardCurrency);
                writer.Write(localplayer.heroes[n].skin_Appearance);
                writer.Write(localplayer.heroes[n].battledata.CaptureDice);
                writer.Write(localplayer.heroes[n].PremiumMonsterSlotsPurchased);
                writer.Write((double)localplayer.heroes[n].battledata.SecondaryColour.X);
                writer.Write((double)localplayer.heroes[n].battledata.SecondaryColour.Y);
                writer.Write((double)localplayer.heroes[n].battledata.SecondaryColour.Z);
                writer.Write((double)localplayer.heroes[n].TertiaryColour.X);
                writer.Write((double)localplayer.heroes[n].TertiaryColour.Y);
                writer.Write((double)localplayer.heroes[n].TertiaryColour.Z);
                writer.Write(localplayer.heroes[n].IsUnlocked);
                // Exactly four active dice and, below, four held items are written per hero.
                // ActiveDiceList and items must each hold at least four entries, or indexing
                // throws.
                for (int j = 0; j < 4; j++)
                {
                    writer.Write((int)localplayer.heroes[n].battledata.ActiveDiceList[j]);
                }
                // Hero dice status entries take two fields each (status and slot). Pet monster
                // entries below take four fields each.
                for (int j = 0; j < localplayer.heroes[n].battledata.sDiceStatus.Length; j++)
                {
                    writer.Write((int)localplayer.heroes[n].battledata.sDiceStatus[j].dicestatus);
                    writer.Write(localplayer.heroes[n].battledata.sDiceStatus[j].SlotAssignedTo);
                }
                for (int j = 0; j < 4; j++)
                {
                    writer.Write(localplayer.heroes[n].battledata.itemsheld.items[j].ItemID);
                }
                writer.Write(localplayer.heroes[n].battledata.CurrentXPLevel);
                writer.Write(localplayer.heroes[n].battledata.CurrentXPProgressInToThisLevel);
                writer.Write(localplayer.heroes[n].battledata.NumberOfUnlockedDice);
                writer.Write(localplayer.heroes[n].battledata.MaxHealth);
                writer.Write(localplayer.heroes[n].Stat_DiceRolled);
                writer.Write(localplayer.heroes[n].Stat_EnemiesKilled);
                writer.Write(localplayer.heroes[n].Stat_EnemiesCaptured);
                writer.Write(localplayer.heroes[n].Stat_MultiplayerBattles);
                writer.Write(localplayer.heroes[n].Stat_RollingRoundsCompleted);
                writer.Write(localplayer.heroes[n].Stat_TotalATtackPointsRolled);
                // CalculateStats runs on the live hero after its XP, health and stat fields have
                // been written, so those fields hold their values from before the recalculation.
                localplayer.heroes[n].CalculateStats();

                for (int j = 0; j < localplayer.heroes[n].PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
                {
                    writer.Write(localplayer.heroes[n].PetMonstersAssignToParty_IndexFromPetMonsters[j]);
                }
                // Each pet monster block holds growth scale, capture dice, colour, XP, ID, health
                // and dice count, then four active dice, the dice status entries, four held items
                // and rank.
                for (int j = 0; j < localplayer.heroes[n].PetMonsters.Length; j++)
                {
                    writer.Write((double)localplayer.heroes[n].PetMonsters[j].petmonster.battledata.MonsterGrowthScale);
                    writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.CaptureDice);
                    writer.Write((double)localplayer.heroes[n].PetMonsters[j].petmonster.battledata.SecondaryColour.X);
                    writer.Write((double)localplayer.heroes[n].PetMonsters[j].petmonster.battledata.SecondaryColour.Y);
                    writer.Write((double)localplayer.heroes[n].PetMonsters[j].petmonster.battledata.SecondaryColour.Z);
                    writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.CurrentXPLevel);
                    writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.CurrentXPProgressInToThisLevel);
                    writer.Write(localplayer.heroes[n].PetMonsters[j].MonsterID);
                    writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.MaxHealth);
                    writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.NumberOfUnlockedDice);
                    for (int k = 0; k < 4; k++)
                    {
                        writer.Write((int)localplayer.heroes[n].PetMonsters[j].petmonster.battledata.ActiveDiceList[k]);
                    }
                    // Each pet dice status entry adds level and XP after status and slot, so it is
                    // four values per entry against two for heroes.
                    for (int k = 0; k < localplayer.heroes[n].PetMonsters[j].petmonster.battledata.sDiceStatus.Length; k++)
                    {
                        writer.Write((int)localplayer.heroes[n].PetMonsters[j].petmonster.battledata.sDiceStatus[k].dicestatus);
                        writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.sDiceStatus[k].SlotAssignedTo);
                        writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.sDiceStatus[k].DiceLevel);
                        writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.sDiceStatus[k].DiceXP_ThisLevel);
                    }
                    for (int k = 0; k < 4; k++)
                    {
                        writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.battledata.itemsheld.items[k].ItemID);
                    }
                    writer.Write(localplayer.heroes[n].PetMonsters[j].petmonster.Rank_WorstZero_S5);
                }
            }
        }

        public static void SaveLevelProgression(BinaryWriter writer, Player localplayer)
        {
            writer.Write(Player.LevelsPlayed);
            for (int n = 0; n < Player.CompletedLevelsPerArea.Length; n++)
            {
                writer.Write(Player.CompletedLevelsPerArea[n]);
            }
            for (int n = 0; n < Player.UnlockedLevelsPerArea.Length; n++)
            {
                writer.Write(Player.UnlockedLevelsPerArea[n]);
            }
            writer.Write(localplayer.HighestLevelReachedInRiskyTower);
            // Exactly 15 available levels are written. CurentlyAvailableLevels must have at least
            // 15 entries, and the reader reads 15 back.
            for (int i = 0; i < 15; i++)
            {
                writer.Write(localplayer.CurentlyAvailableLevels[i]);
            }
            // Coins close the level progression block.
            writer.Write(localplayer.Coins);
        }

        public static void SaveAudioLevel(BinaryWriter writer, Player localplayer)
        {
            //Audio 
            writer.Write((int)(Game1.MusicVolume * 10));
            // Volumes are scaled by 10 and truncated to int, so they are kept only to tenths. For
            // example, 0.5 is stored as 5, and 0.55 is also stored as 5.
            writer.Write((int)(Game1.SFXVolume * 10));
        }

        public static void SaveAudioBattleRecords(BinaryWriter writer, Player localplayer)
        {
            //battle records, must be saved befor NumberOfTimesPlayed increases, as combines CurrentBattleRecord First
            SaveRevengeBattles.SaveRevengeSystem(writer);
            // The first-time buyer pack flag follows whatever SaveRevengeSystem writes, so the
            // reader must consume that whole block first.
            writer.Write(Player.PlayerHasPurchasedFirstTimeBuyerPack);
        }

        public static void SaveV116Variables(BinaryWriter writer, Player localplayer)
        {
            // Writes three fields in this order: the pause menu speed-up flag, then the tower
            // battle completed and started counts.
            writer.Write(PauseScreen.pauseMenuSpeedUpPressed);
            writer.Write(Player.Stat_NumberofTimesTowerBattleCompleted);
            writer.Write(Player.Stat_NumberOfTimesTowerstarted);
        }

        public static void SaveCinemaData(BinaryWriter writer, Player localplayer)
        {
            // The 24-hour reward timestamp and cinema stamps come first, then the quests' extra
            // values, which pair with the quest fields written in Metrics_UIDAndQuestData.
            writer.Write(Game1.TwentyFourHourRewardsTimeStamp.ToBinary());
            writer.Write(Game1.CinemaStampsCollected);
            writer.Write(QuestManager.Quest1_ExtraValue);
            writer.Write(QuestManager.Quest2_ExtraValue);
            writer.Write(QuestManager.Quest3_ExtraValue);
            writer.Write(Player.NumberOfQuestsCompleted);
            writer.Write(Player.RankedUpThisManyTimesInQuests);
        }

        public static void SaveClothesData(BinaryWriter writer, Player localplayer)
        {
            // The costume array is written without a length prefix.
            for (int j = 0; j < Player.CostumesPurchased.Length; j++)
            {
                writer.Write(Player.CostumesPurchased[j]);
            }
        }

        public static void Save1156(BinaryWriter writer, Player localplayer)
        {
            //<versions 1.156
            //Dye, same for every save
            for (int n = 0; n < Player.DyeColoursAvailable.Length; n++)
            {
                // The dye colour array is written with no length prefix, like the other fixed
                // arrays.
                writer.Write(Player.DyeColoursAvailable[n]);
            }
            //monstercatcher
            for (int n = 0; n < Player.MonsterCatcherMonstersStored.Count; n++)
            {
                writer.Write(Player.MonsterCatcherMonstersStored[n].HP);
                writer.Write(Player.MonsterCatcherMonstersStored[n].Rank);
                // The loop bound comes from the unlock array's length but indexes DiceLevel.
                // DiceLevel must therefore be at least as long, or it throws.
                for (int j = 0; j < Player.MonsterCatcherMonstersStored[n].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; j++)
                {
                    writer.Write(Player.MonsterCatcherMonstersStored[n].DiceLevel[j]);
                }
                writer.Write((double)Player.MonsterCatcherMonstersStored[n].GrowthScale);
            }
            // Creates the smash predictions on demand when none exist, so the loop below has data
            // to write. This changes game state as a side effect of saving.
            if (GameBalancing_UncutDiceShatter.DiceSMashPredictor == null)
            {
                GameBalancing_UncutDiceShatter.SetFreshPredcitions(true);
            }
            // Nested arrays with no lengths. Each shardsforsmash entry is cast to int, so it takes
            // 4 bytes.
            for (int n = 0; n < GameBalancing_UncutDiceShatter.DiceSMashPredictor.Length; n++)
            {
                for (int j = 0; j < GameBalancing_UncutDiceShatter.DiceSMashPredictor[n].shardsforsmash.Length; j++)
                {
                    writer.Write((int)GameBalancing_UncutDiceShatter.DiceSMashPredictor[n].shardsforsmash[j]);
                }
            }
            //Redemtion Predictor
            writer.Write(RedemtionReveal.PredictionDNA1);
            writer.Write(RedemtionReveal.PredictionDNA2);
            writer.Write(RedemtionReveal.PredictionDNA3);

            writer.Write(RedemtionReveal.PredictionItem1);
            writer.Write(RedemtionReveal.PredictionItem2);
            writer.Write(RedemtionReveal.PredictionItem3);
            // The last cloud save time is stored as a ToBinary long and ends the Save1156 block.
            writer.Write(Game1.LastCloudSaveDateTime.ToBinary());
            //</versions 1.156
        }

        public static void Save1158(BinaryWriter writer, Player localplayer)
        {
            //<versions 1.158<
            CoppaChecker.SaveCoppaChecker(writer);
            //</versions 1.158<
        }

        public static void Save1159(BinaryWriter writer, Player localplayer)
        {
            // The stats object writes its own block. Its layout is defined by PlayerStats, not
            // here.
            localplayer.stats.SaveStats(writer, localplayer);
        }

        public static void Load1159(BinaryReader binaryreader, Player localplayer, int VersionNumberForLoad)
        {
            // Replaces the player's stats object with a new one built from the stream. The save's
            // version number is passed to the constructor along with the reader. Load1164 later
            // writes into this new object.
            localplayer.stats = new PlayerStats(binaryreader, localplayer, VersionNumberForLoad);
        }

        public static void Save1160(BinaryWriter writer, Player localplayer)
        {
            // The evolved monster tracker writes its own block, which Load1160 reads back through
            // LoadEvolvedMonstersTracker.
            localplayer.evolvedmostertracker.SaveEvolvedMonstersTracker(writer);
        }

        public static void Load1160(BinaryReader binaryreader, Player localplayer, int VersionNumberForLoad)
        {
            // Loads into the existing tracker object rather than creating a new one.
            // evolvedmostertracker must already exist.
            localplayer.evolvedmostertracker.LoadEvolvedMonstersTracker(binaryreader);
        }

        public static void Save1161(BinaryWriter writer, Player localplayer)
        {
            // Hands the stream to the IAP container. Load1161 reads it back with LoadInApP.
            localplayer.iapusercontainer.SaveInApP(writer);
        }

        public static void Load1161(BinaryReader binaryreader, Player localplayer, int VersionNumberForLoad)
        {
            // Loads into the existing IAP container. iapusercontainer must not be null.
            localplayer.iapusercontainer.LoadInApP(binaryreader);
        }

        public static void Save1162(BinaryWriter binarywriter, Player localplayer)
        {
            // The social manager writes its own block, which Load1162 reads back.
            localplayer.socialmanager.SaveSocialManager(binarywriter);
        }
        public static void Load1162(BinaryReader binaryreader, Player localplayer, int VersionNumberForLoad, bool CalledFromCloudSave)
        {
            // The cloud-save flag is passed to the social manager, which receives it along with
            // the reader.
            localplayer.socialmanager.LoadSocialManager(binaryreader, CalledFromCloudSave);
        }

        /// <summary>
        /// Reads a bool and an int for each stored monster, in the same order SaveCryoEvo_1163
        /// writes them. The loop uses the list's current count, so the stored monsters must already
        /// be loaded with the count they had when saved, or the reader drifts out of step.
        /// </summary>
        internal static void LoadCryoEvo_1163(BinaryReader reader, Player localplayer)
        {
            for (int n = 0; n < Player.MonsterCatcherMonstersStored.Count; n++)
            {
                Player.MonsterCatcherMonstersStored[n].IsEvo = reader.ReadBoolean();
                Player.MonsterCatcherMonstersStored[n].Affinity = reader.ReadInt32();
            }
        }

        /// <summary>
        /// Writes no count. It relies on the count written earlier in the stream for
        /// MonsterCatcherMonstersStored.
        /// </summary>
        internal static void SaveCryoEvo_1163(BinaryWriter writer)
        {
            for (int n = 0; n < Player.MonsterCatcherMonstersStored.Count; n++)
            {
                writer.Write(Player.MonsterCatcherMonstersStored[n].IsEvo);
                writer.Write(Player.MonsterCatcherMonstersStored[n].Affinity);
            }
        }

        internal static void Load1164(BinaryReader reader, Player localplayer)
        {
            // Sets EvoTID on the existing stats object, so stats must already exist when this
            // runs, for example after Load1159 has replaced it.
            localplayer.stats.EvoTID = reader.ReadInt32();
        }

        internal static void Save1164(BinaryWriter writer, Player localplayer)
        {
            // EvoTID is the last field SaveGame writes.
            writer.Write(localplayer.stats.EvoTID);
        }

    }
}
