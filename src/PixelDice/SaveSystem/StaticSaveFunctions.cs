using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using PixelDice.Coppa;
using PixelDice.Quests;
using PixelDice.ShopInterirors.CinemaUI;

namespace PixelDice.SaveSystem
{
    /// <summary>
    /// The section loaders of the current save layout, each the mirror of its writer in
    /// SaveGameUtil: same fields, same order, same types. The sections that have not changed since
    /// V1.15 are read by SaveVersion__115's loaders. A loader that reads more or less than its
    /// writer wrote shifts every section after it.
    /// </summary>
    static class StaticSaveFunctions
    {
        #region LoadFunctions

        /// <summary>
        /// Mirrors SaveVallidators: the three currency validators, Int32 each.
        /// </summary>
        internal static void LoadVallidators(BinaryReader reader, Player localplayer)
        {
            // The order is uncut dice, coin, phoenix. Swapping two reads would load each validator
            // into the wrong field.
            Player.UncutDiceVallidator = reader.ReadInt32();
            Player.CoinVallidator = reader.ReadInt32();
            Player.PhoenixVallidator = reader.ReadInt32();
        }

        /// <summary>
        /// Mirrors SaveDataForMonsterCatcherAndBuldings. Unlike the V1.15 reader each stored
        /// monster also carries its capture dice, its length-prefixed dice unlocks, the hero type
        /// that caught it and its XP.
        /// </summary>
        internal static void LoadDataForMonsterCatcherAndBuldings(BinaryReader reader, Player localplayer)
        {
            // The building and catcher array sizes come from Player, not the file. Only the stored
            // monster list carries a count.
            for (int index = 0; index < Player.BuildingConstructionLevel.Length; ++index)
                Player.BuildingConstructionLevel[index] = reader.ReadInt32();

            Player.NumberOfBuildingPiecesStored = reader.ReadInt32();

            for (int index = 0; index < Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased.Length; ++index)
                Player.MonsterCatcher_MonsterIDs_beingHunted_FlipToNegativeForPurchased[index] = reader.ReadInt32();
            for (int index = 0; index < Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar.Length; ++index)
                Player.MonsterCatcher_MonstersHuntedSuccessfullySoFar[index] = reader.ReadInt32();

            // A zero or negative count loads no monsters, since the loop does not run.
            int StoredCount = reader.ReadInt32();

            // The list is replaced, so monsters from an earlier load are dropped. Load1156 later
            // reads one extra record per entry of this list.
            Player.MonsterCatcherMonstersStored = new List<MonsterHunterMonster>();

            for (int MonsterIndex = 0; MonsterIndex < StoredCount; ++MonsterIndex)
            {
                MonsterHunterMonster addmonster = new MonsterHunterMonster();
                addmonster.MonsterID = reader.ReadInt32();
                addmonster.SecondaryColour = new Vector3(0);
                addmonster.SecondaryColour.X = (float)reader.ReadDouble();
                addmonster.SecondaryColour.Y = (float)reader.ReadDouble();
                addmonster.SecondaryColour.Z = (float)reader.ReadDouble();
                addmonster.CaptureDiceStored = reader.ReadInt32();

                // This array is length-prefixed, and a negative length makes the array creation
                // throw OverflowException. Load1156 also reads one Int32 per entry of this array,
                // so its length sets that section's size too.
                addmonster.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt = new byte[reader.ReadInt32()];
                for (int j = 0; j < addmonster.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; ++j)
                    addmonster.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[j] = reader.ReadByte();

                // One byte, unlike the Int32 fields around it.
                addmonster.HeroTypeThatCaptyredIt = reader.ReadByte();
                addmonster.XPLevel = reader.ReadInt32();
                addmonster.XPProgressInToThisLevel = reader.ReadInt32();
                Player.MonsterCatcherMonstersStored.Add(addmonster);
            }
        }

        /// <summary>
        /// Mirrors SaveStats. Against the V1.15 reader, the leaderboard progress moved to the end
        /// of the fixed fields and the dollar total is a double.
        /// </summary>
        internal static void LoadStats(BinaryReader reader, Player localplayer)
        {
            // The fixed fields come first, then the unlocked items, the two length-prefixed tower
            // arrays and three per-player counters.
            Player.LastRecievedLeaderboardTier = reader.ReadInt32();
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
            Player.LastUniqueDay = DateTime.FromBinary(reader.ReadInt64());
            Player.Stat_HighestAttackValue = reader.ReadInt32();
            Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
            Player.Stat_TrohyDiceGained = reader.ReadInt32();
            Player.Stat_TrophyDceLost = reader.ReadInt32();
            // The four ladder values are single bytes, so each is 0 to 255.
            Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
            Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();

            Player.Stat_AllTimeDiceBuilt = reader.ReadInt32();

            Player.Stat_AllTimeSoftCurrencyCollected = reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencySpent = reader.ReadInt32();
            Player.Stat_AllTimeSoftCurrencypurchased = reader.ReadInt32();
            Player.Stat_SoftCurrencyPurchased = reader.ReadInt32();
            // Stored as a double and narrowed to float.
            Player.stat_total_spent_in_usd = (float)reader.ReadDouble();
            Player.Stat_NumberOfTimesEnhanced = reader.ReadInt32();
            Player.Stat_NumberOfTimesSameMonsterEnhanced = reader.ReadInt32();

            Player.Stat_HighestLevelMonsterTrainedTo = reader.ReadInt32();
            Player.Stat_NumSmashDice = reader.ReadInt32();
            Player.Stat_UncutDicePurchasedWithIAP = reader.ReadInt32();
            Player.Stat_UncutDiceAllTimeSpent = reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesPlayed = reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesLost = reader.ReadInt32();
            Player.Stat_AllTime_SinglePlayerGamesWon = reader.ReadInt32();
            Player.LeaderboardShiftProgress = (float)reader.ReadDouble();

            // One signed byte per slot, so each value is -128 to 127. The slot count comes from
            // the player.
            for (int i = 0; i < localplayer.ItemsCollected_Unassigned.Length; ++i)
                localplayer.ItemsCollected_Unassigned[i] = reader.ReadSByte();

            // Both tower arrays are replaced at the stored length, which may differ from the
            // arrays they replace.
            int arraylength = reader.ReadInt32();
            Player.RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[arraylength];
            for (int i = 0; i < Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length; ++i)
                Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = reader.ReadBoolean();
            arraylength = reader.ReadInt32();
            Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[arraylength];
            for (int i = 0; i < Player.RiskyTowerFlags_LevelsForEachSpecial.Length; ++i)
                Player.RiskyTowerFlags_LevelsForEachSpecial[i] = reader.ReadByte();
            Player.RiskyTowerFlagPosition = reader.ReadInt32();

            Player.ArenaHasBeenRevealed = reader.ReadBoolean();
            Player.RiskyTowerRevealed = reader.ReadBoolean();

            // These three live on localplayer, while the rest of the section is on Player.
            localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
            localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
            localplayer.Stat_TimesDied = reader.ReadInt32();
        }

        /// <summary>
        /// Mirrors SaveMonsterHunterPredictions: a count, then each prediction's future with no
        /// length of its own, which is always LengthOfFuture entries.
        /// </summary>
        internal static void LoadMonsterHunterPredictions(BinaryReader reader, Player localplayer)
        {
            // A count of zero or less leaves an empty list.
            int PredictionCount = reader.ReadInt32();

            Player.monsterhunterpredictions = new List<MonsterHunterReleaseSceenPrediction>();
            for (int n = 0; n < PredictionCount; ++n)
            {
                MonsterHunterReleaseSceenPrediction prediction = new MonsterHunterReleaseSceenPrediction();
                prediction.TheFuture = new List<int>();
                // Each prediction reads exactly LengthOfFuture Int32 values, so changing that
                // constant changes the file layout.
                for (int j = 0; j < MonsterHunterReleaseSceenPrediction.LengthOfFuture; ++j)
                    prediction.TheFuture.Add(reader.ReadInt32());
                Player.monsterhunterpredictions.Add(prediction);
            }
        }

        /// <summary>
        /// Mirrors SaveHeroes: the stamina byte, the battle times, the risky tower catcher level and
        /// reward currency, then every hero and its pet monsters. The hero and pet counts come from
        /// the player, not from the file.
        /// </summary>
        internal static void LoadHeroes(BinaryReader reader, Player localplayer)
        {
            // Same layout as the hero block in SaveVersion__1151.LoadVersion1151.
            Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();
            // The stamina byte is always consumed, and its value is then replaced by the full life
            // count when stamina is disabled.
            if (!Game1.g_isStaminaEnabled)
            {
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }

            localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
            localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());
            Player.RiskyTowerMonsterCatcherLevel = reader.ReadInt32();
            Player.RiskyTowerRewardCurrency = reader.ReadInt32();

            // Hero, party slot, pet and dice status counts all come from the arrays already on the
            // player. The file stores none of them.
            for (int HeroIndex = 0; HeroIndex < localplayer.heroes.Length; ++HeroIndex)
            {
                localplayer.heroes[HeroIndex].RiskyTowerProgress = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureProgress = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureRewards = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureRewardCurrency = reader.ReadInt32();

                localplayer.heroes[HeroIndex].skin_Appearance = reader.ReadByte();
                localplayer.heroes[HeroIndex].battledata.CaptureDice = reader.ReadInt32();
                localplayer.heroes[HeroIndex].PremiumMonsterSlotsPurchased = reader.ReadInt32();

                localplayer.heroes[HeroIndex].battledata.SecondaryColour = new Vector3(0);
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.Z = (float)reader.ReadDouble();

                localplayer.heroes[HeroIndex].TertiaryColour = new Vector3(0);
                localplayer.heroes[HeroIndex].TertiaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].TertiaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].TertiaryColour.Z = (float)reader.ReadDouble();

                localplayer.heroes[HeroIndex].IsUnlocked = reader.ReadBoolean();

                // Four active dice per hero, with no length stored.
                for (int activeSlot = 0; activeSlot < 4; ++activeSlot)
                {
                    localplayer.heroes[HeroIndex].battledata.ActiveDiceList[activeSlot] = ((DiceType)reader.ReadInt32());
                }

                // Two Int32 per hero die, against four per pet die below.
                for (int dindex = 0; dindex < localplayer.heroes[HeroIndex].battledata.sDiceStatus.Length; ++dindex)
                {
                    localplayer.heroes[HeroIndex].battledata.sDiceStatus[dindex].dicestatus = ((DiceStatus)reader.ReadInt32());
                    localplayer.heroes[HeroIndex].battledata.sDiceStatus[dindex].SlotAssignedTo = reader.ReadInt32();
                }

                for (int itemindex = 0; itemindex < 4; ++itemindex)
                {
                    localplayer.heroes[HeroIndex].battledata.itemsheld.items[itemindex].ItemID = reader.ReadInt32();
                    localplayer.heroes[HeroIndex].battledata.itemsheld.items[itemindex].SetUpItem();
                }

                localplayer.heroes[HeroIndex].battledata.CurrentXPLevel = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.NumberOfUnlockedDice = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.MaxHealth = reader.ReadInt32();
                // The health bar has to be built after MaxHealth is read.
                localplayer.heroes[HeroIndex].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[HeroIndex].battledata.MaxHealth);

                localplayer.heroes[HeroIndex].Stat_DiceRolled = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_EnemiesKilled = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_EnemiesCaptured = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_MultiplayerBattles = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_RollingRoundsCompleted = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_TotalATtackPointsRolled = reader.ReadInt32();
                localplayer.heroes[HeroIndex].CalculateStats();

                for (int MonsterSlots = 0; MonsterSlots < localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters.Length; ++MonsterSlots)
                {
                    localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters[MonsterSlots] = reader.ReadInt32();
                }

                for (int MonsterIndex = 0; MonsterIndex < localplayer.heroes[HeroIndex].PetMonsters.Length; ++MonsterIndex)
                {
                    // Every pet slot is read, including empty ones with MonsterID -1.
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

                    // Reallocated to exactly 4 entries before the reads below fill it.
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.ActiveDiceList = new DiceType[4];

                    for (int activeSlot = 0; activeSlot < 4; ++activeSlot)
                    {
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.ActiveDiceList[activeSlot] =
                            ((DiceType)reader.ReadInt32());
                    }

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

                    // Rank is read last, so SetMonstersUpAfterDataLoad sees every field of the
                    // pet.
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.Rank_WorstZero_S5 = reader.ReadInt32();

                    // Empty slots (ID -1) get MaxHealth 0 rather than keeping whatever value they
                    // held before the load.
                    if (localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].MonsterID != -1)
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].SetMonstersUpAfterDataLoad();
                    else
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.MaxHealth = 0;

                }


                // Runs once per hero, after all of its pets.
                localplayer.heroes[HeroIndex].SetUpUnlocksAfterLoad();

            }
        }

        /// <summary>
        /// Mirrors SaveLevelProgression. Always 15 available levels.
        /// </summary>
        internal static void loadLevelProgression(BinaryReader reader, Player localplayer)
        {
            // Area counts come from the Player arrays, one byte each.
            Player.LevelsPlayed = reader.ReadInt32();

            for (int i = 0; i < Player.CompletedLevelsPerArea.Length; ++i)
                Player.CompletedLevelsPerArea[i] = reader.ReadByte();
            for (int i = 0; i < Player.UnlockedLevelsPerArea.Length; ++i)
                Player.UnlockedLevelsPerArea[i] = reader.ReadByte();

            localplayer.HighestLevelReachedInRiskyTower = reader.ReadInt32();

            for (int LevelIndex = 0; LevelIndex < 15; ++LevelIndex)
            {
                // CurentlyAvailableLevels must have at least 15 entries.
                localplayer.CurentlyAvailableLevels[LevelIndex] = reader.ReadInt32();
            }

            localplayer.Coins = reader.ReadInt32();
        }

        /// <summary>
        /// Mirrors SaveAudioLevel: volumes stored in tenths.
        /// </summary>
        internal static void LoadAudioLevel(BinaryReader reader, Player localplayer)
        {
            // For example, a stored 5 gives 0.5f.
            Game1.MusicVolume = reader.ReadInt32() * 0.1f;
            Game1.SFXVolume = reader.ReadInt32() * 0.1f;
        }

        /// <summary>
        /// Mirrors SaveAudioBattleRecords: the revenge battles' own section, then the bargain pack
        /// that was bought.
        /// </summary>
        internal static void LoadBattleRecords(BinaryReader reader, Player localplayer)
        {
            SaveRevengeBattles.LoadRevengeBattles(reader);
            // An Int32, not a bool, follows the revenge battles.
            Player.PlayerHasPurchasedFirstTimeBuyerPack = reader.ReadInt32();
        }

        /// <summary>
        /// The V1.16 additions: the pause speed-up flag as a bool, then the tower completed and
        /// started counts as Int32.
        /// </summary>
        internal static void LoadV116Variables(BinaryReader reader, Player localplayer)
        {
            PauseScreen.pauseMenuSpeedUpPressed = reader.ReadBoolean();
            Player.Stat_NumberofTimesTowerBattleCompleted = reader.ReadInt32();
            Player.Stat_NumberOfTimesTowerstarted = reader.ReadInt32();
        }

        /// <summary>
        /// Mirrors SaveCinemaData: the 24 hour reward time, the cinema stamps and the quest extras.
        /// </summary>
        internal static void LoadTownCinema(BinaryReader reader, Player localplayer)
        {
            // Stored with DateTime.ToBinary as an Int64.
            Game1.TwentyFourHourRewardsTimeStamp = DateTime.FromBinary(reader.ReadInt64());
            Game1.CinemaStampsCollected = reader.ReadInt32();
            QuestManager.Quest1_ExtraValue = reader.ReadInt32();
            QuestManager.Quest2_ExtraValue = reader.ReadInt32();
            QuestManager.Quest3_ExtraValue = reader.ReadInt32();
            // These two drive the rank-up banner on the quest results screen. It shows once
            // completed quests exceed ranks times 100 plus 100.
            Player.NumberOfQuestsCompleted = reader.ReadInt32();
            Player.RankedUpThisManyTimesInQuests = reader.ReadInt32();
        }

        internal static void LoadClothingPurchased(BinaryReader reader, Player localplayer)
        {
            // One bool per costume; the count comes from CostumesPurchased, not the file.
            for (int j = 0; j < Player.CostumesPurchased.Length; ++j)
                Player.CostumesPurchased[j] = reader.ReadBoolean();
        }

        /// <summary>
        /// Mirrors Save1156. The catcher monsters are the ones the catcher section has just
        /// rebuilt, and the smash predictions are built empty at their fixed sizes and then filled.
        /// </summary>
        internal static void Load1156(BinaryReader reader, Player localplayer)
        {
            // One byte per dye colour, with the count taken from the player's array.
            for (int n = 0; n < Player.DyeColoursAvailable.Length; ++n)
                Player.DyeColoursAvailable[n] = reader.ReadByte();

            // This must run after LoadDataForMonsterCatcherAndBuldings, because the record count
            // is that list's size, not a stored value.
            for (int n = 0; n < Player.MonsterCatcherMonstersStored.Count; ++n)
            {
                Player.MonsterCatcherMonstersStored[n].HP = reader.ReadInt32();
                Player.MonsterCatcherMonstersStored[n].Rank = reader.ReadInt32();
                // One Int32 per entry of the dice unlock array, so the loop length follows that
                // array, not DiceLevel.
                for (int j = 0; j < Player.MonsterCatcherMonstersStored[n].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length; ++j)
                    Player.MonsterCatcherMonstersStored[n].DiceLevel[j] = reader.ReadInt32();
                Player.MonsterCatcherMonstersStored[n].GrowthScale = (float)reader.ReadDouble();
            }

            // How many shard values are read is set by the predictor arrays after this call, not
            // by the file.
            GameBalancing_UncutDiceShatter.SetFreshPredcitions(true);
            for (int n = 0; n < GameBalancing_UncutDiceShatter.DiceSMashPredictor.Length; ++n)
            {
                for (int j = 0; j < GameBalancing_UncutDiceShatter.DiceSMashPredictor[n].shardsforsmash.Length; ++j)
                    GameBalancing_UncutDiceShatter.DiceSMashPredictor[n].shardsforsmash[j] = (DiceShardType)reader.ReadInt32();
            }

            // Three DNA values, then three item values, all Int32 and in this order.
            RedemtionReveal.PredictionDNA1 = reader.ReadInt32();
            RedemtionReveal.PredictionDNA2 = reader.ReadInt32();
            RedemtionReveal.PredictionDNA3 = reader.ReadInt32();

            RedemtionReveal.PredictionItem1 = reader.ReadInt32();
            RedemtionReveal.PredictionItem2 = reader.ReadInt32();
            RedemtionReveal.PredictionItem3 = reader.ReadInt32();
            // The last field of this section.
            Game1.LastCloudSaveDateTime = DateTime.FromBinary(reader.ReadInt64());
        }

        /// <summary>
        /// The section Save1158 writes: the COPPA check.
        /// </summary>
        internal static void Load1157(BinaryReader reader)
        {
            CoppaChecker.LoadCoppaCheck(reader);
        }

        #endregion
    }
}
