/*
 * Loads the 1151 save layout, which follows the 115 layout with three differences. Monster hunter
 * predictions are read through StaticSaveFunctions straight after tutorial progress. Each hero
 * record gains an IsUnlocked boolean after its tertiary colour. Empty pet slots have their battle
 * MaxHealth reset to zero. The 115 section loaders are reused for every section up to tutorial
 * progress, and the rest is read inline in the same order as 115. The stream has no field markers,
 * so each read must match the byte order and width the data was written with.
 */
using Microsoft.Xna.Framework;
using System;
using System.IO;

namespace PixelDice.SaveSystem
{
    class SaveVersion__1151
    {
        /// <summary>
        /// The shared section calls must keep exactly this order, which matches LoadVersion115.
        /// </summary>
        public static void LoadVersion1151(Player localplayer, System.IO.BinaryReader reader,
            bool calledFromCloudSave = false,int FileToRead=0)
        {
            SaveVersion__115.LoadUncutDiceCount(reader, localplayer);
            SaveVersion__115.LoadDateTime(reader, localplayer);
            SaveVersion__115.LoadSignInType(reader, localplayer, calledFromCloudSave);
            SaveVersion__115.LoadPlayerID(reader, localplayer, calledFromCloudSave);
            SaveVersion__115.LoadMetrics_UIDAndQuestData(reader, localplayer);
            SaveVersion__115.LoadDailyDungeonString(reader, localplayer);
            SaveVersion__115.LoadDataForMonsterCatcherAndBuldingsDepricated(reader, localplayer);
            SaveVersion__115.LoadMonsterSeenOrCaptured(reader, localplayer);
            SaveVersion__115.LoadDiceShardInventory(reader, localplayer);
            SaveVersion__115.LoadStatsDepricated(reader, localplayer);
            SaveVersion__115.LoadPlayerTutorialProgres(reader, localplayer);
            // This predictions block sits between tutorial progress and the stamina byte. Its
            // bytes do not exist in the 115 layout, so that loader cannot read this format.
            StaticSaveFunctions.LoadMonsterHunterPredictions(reader, localplayer);
            // makes sure you cant open add heart on boot 
            Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();
            // The stamina byte is always consumed. If stamina is disabled, the count is replaced
            // with GameBalanceStats.StaminaLives.
            if (!Game1.g_isStaminaEnabled)
            {
                Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
            }

            localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
            localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());
            Player.RiskyTowerMonsterCatcherLevel = reader.ReadInt32();
            Player.RiskyTowerRewardCurrency = reader.ReadInt32();

            // One record per existing hero. The layout matches 115 apart from the IsUnlocked
            // boolean.
            for (int HeroIndex = 0; HeroIndex < localplayer.heroes.Length; ++HeroIndex)
            {
                localplayer.heroes[HeroIndex].RiskyTowerProgress = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureProgress = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureRewards = reader.ReadInt32();
                localplayer.heroes[HeroIndex].AdventureRewardCurrency = reader.ReadInt32();

                localplayer.heroes[HeroIndex].skin_Appearance = reader.ReadByte();
                localplayer.heroes[HeroIndex].battledata.CaptureDice = reader.ReadInt32();
                localplayer.heroes[HeroIndex].PremiumMonsterSlotsPurchased = reader.ReadInt32();

                // Each colour is three 8-byte doubles (X, Y, Z), narrowed to float.
                localplayer.heroes[HeroIndex].battledata.SecondaryColour = new Vector3(0);
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].battledata.SecondaryColour.Z = (float)reader.ReadDouble();

                localplayer.heroes[HeroIndex].TertiaryColour = new Vector3(0);
                localplayer.heroes[HeroIndex].TertiaryColour.X = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].TertiaryColour.Y = (float)reader.ReadDouble();
                localplayer.heroes[HeroIndex].TertiaryColour.Z = (float)reader.ReadDouble();

                // One boolean byte, read after the tertiary colour and before the active dice.
                // Moving it would shift every hero field after it.
                localplayer.heroes[HeroIndex].IsUnlocked = reader.ReadBoolean();


                // Four active dice. The hero's list is not reallocated, so it must already hold
                // four entries.
                for (int activeSlot = 0; activeSlot < 4; ++activeSlot)
                {
                    localplayer.heroes[HeroIndex].battledata.ActiveDiceList[activeSlot] = ((DiceType)reader.ReadInt32());
                }

                // Two ints per hero dice status, compared with four per pet dice status further
                // down.
                for (int dindex = 0; dindex < localplayer.heroes[HeroIndex].battledata.sDiceStatus.Length; ++dindex)
                {
                    localplayer.heroes[HeroIndex].battledata.sDiceStatus[dindex].dicestatus = ((DiceStatus)reader.ReadInt32());
                    localplayer.heroes[HeroIndex].battledata.sDiceStatus[dindex].SlotAssignedTo = reader.ReadInt32();
                }

                // Each item is set up from its ID straight after the ID is read.
                for (int itemindex = 0; itemindex < 4; ++itemindex)
                {
                    localplayer.heroes[HeroIndex].battledata.itemsheld.items[itemindex].ItemID = reader.ReadInt32();
                    localplayer.heroes[HeroIndex].battledata.itemsheld.items[itemindex].SetUpItem();
                }

                localplayer.heroes[HeroIndex].battledata.CurrentXPLevel = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.NumberOfUnlockedDice = reader.ReadInt32();
                localplayer.heroes[HeroIndex].battledata.MaxHealth = reader.ReadInt32();
                // The health bar depends on the MaxHealth just loaded.
                localplayer.heroes[HeroIndex].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[HeroIndex].battledata.MaxHealth);

                localplayer.heroes[HeroIndex].Stat_DiceRolled = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_EnemiesKilled = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_EnemiesCaptured = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_MultiplayerBattles = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_RollingRoundsCompleted = reader.ReadInt32();
                localplayer.heroes[HeroIndex].Stat_TotalATtackPointsRolled = reader.ReadInt32();
                // Stats are calculated before the pets are read, the same as in 115.
                localplayer.heroes[HeroIndex].CalculateStats();

                for (int MonsterSlots = 0; MonsterSlots < localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters.Length; ++MonsterSlots)
                {
                    localplayer.heroes[HeroIndex].PetMonstersAssignToParty_IndexFromPetMonsters[MonsterSlots] = reader.ReadInt32();
                }

                // MonsterID is read in the middle of each pet record, not first.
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

                    // The pet's dice list is replaced with a four-entry array before it is filled.
                    localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.ActiveDiceList = new DiceType[4];

                    for (int activeSlot = 0; activeSlot < 4; ++activeSlot)
                    {
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.ActiveDiceList[activeSlot] =
                            ((DiceType)reader.ReadInt32());
                    }

                    // Four ints per pet dice status: status, slot, level and XP within the level.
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

                    // A slot with MonsterID -1 still consumes its full record. Instead of setup,
                    // its battle MaxHealth is set to 0, so the slot does not keep a health value
                    // from before the load. This battle MaxHealth is separate from the pet's own
                    // MaxHealth read above.
                    if (localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].MonsterID != -1)
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].SetMonstersUpAfterDataLoad();
                    else
                        localplayer.heroes[HeroIndex].PetMonsters[MonsterIndex].petmonster.battledata.MaxHealth = 0;

                }


                // Runs once every pet of this hero has loaded.
                localplayer.heroes[HeroIndex].SetUpUnlocksAfterLoad();

            }

            Player.LevelsPlayed = reader.ReadInt32();

            for (int i = 0; i < Player.CompletedLevelsPerArea.Length; ++i)
                Player.CompletedLevelsPerArea[i] = reader.ReadByte();
            for (int i = 0; i < Player.UnlockedLevelsPerArea.Length; ++i)
                Player.UnlockedLevelsPerArea[i] = reader.ReadByte();

            localplayer.HighestLevelReachedInRiskyTower = (reader.ReadInt32());

            // Exactly 15 ints are read, whatever the array length.
            for (int LevelIndex = 0; LevelIndex < 15; ++LevelIndex)
            {
                localplayer.CurentlyAvailableLevels[LevelIndex] = reader.ReadInt32();
            }

            localplayer.Coins = reader.ReadInt32();

            // Volumes are stored in tenths; a stored 5 gives 0.5f.
            Game1.MusicVolume = reader.ReadInt32() * 0.1f;
            Game1.SFXVolume = reader.ReadInt32() * 0.1f;
            // Revenge battle data follows here in SaveRevengeBattles' own layout.
            SaveRevengeBattles.LoadRevengeBattles(reader);
            Player.PlayerHasPurchasedFirstTimeBuyerPack = reader.ReadInt32();

            // The single-player stamina flag is cleared only when stamina is enabled, while the
            // PVP flag is cleared on every load.
            if (Game1.g_isStaminaEnabled)
            {
                Game1.Feature_SP_Stamina_Disabled = false;
            }

            Game1.Feature_PVP_Stamina_Dasabled = false;
        }
    }
}
