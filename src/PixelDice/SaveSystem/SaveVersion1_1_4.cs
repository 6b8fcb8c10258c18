/*
 * Reads one fixed save layout from a BinaryReader, field by field, into the static state on
 * Player, Game1, QuestManager, DailyDungeon and SignInController and into the given player object,
 * including each hero and its pets. The stream has no tags or lengths, so every read must match
 * the writer's order and type exactly, and one wrong read shifts every value after it. The
 * calledFromCloudSave flag changes only the sign-in block. Several loops take their counts from
 * the current array lengths, so those arrays must be the same size as when the file was written.
 */
using PixelDice.Quests;
using System;
using System.IO;

namespace PixelDice.SaveSystem
{
	//A strict history should be kept of all save file versions. If you modify the save file in the future please archive a seperate version

	class SaveVersion1_1_4
	{
		//////////////////////////////////// Version 1_1_4 ////////////////////////////////////
		public static void LoadVersion_1_14(Player localplayer, BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
		{
			// The first value in this layout is the uncut dice count; the reader must already be
			// past anything that comes before it.
			localplayer.UncutDiceCount = reader.ReadInt32();
			// Dates are stored as the Int64 from DateTime.ToBinary, and FromBinary restores both
			// the ticks and the Kind.
			Int64 dt1 = reader.ReadInt64(); Game1.SaveTimeStamp = DateTime.FromBinary(dt1);

			Player.HasUsedCloudSave = reader.ReadBoolean();
			Player.IsLoggedInToGameCenterAndSollenex = reader.ReadBoolean();

			// The sign-in type string is always read so the stream stays aligned; it is applied
			// only on a local load.
			if (calledFromCloudSave == false)
			{
				SignInController.mInstance.LoadSignInType(reader.ReadString());
			}
			else
			{
				//throw away the read data
				reader.ReadString();
			}

			// A cloud load reads the four identity strings into locals so the same values can go
			// to both the Ori backup setters and the normal Load setters. A local load passes them
			// straight to the Load setters.
			if (calledFromCloudSave == true)
			{
				string pa = reader.ReadString();//player id
				string pb = reader.ReadString();//display name
				string pc = reader.ReadString();//secondary id
				string pd = reader.ReadString();//secondary displayame

				//Store the backup data
				SignInController.mInstance.SetOriPlayerID(pa);
				// The SetOri calls come before the Load calls on this path.
				SignInController.mInstance.SetOriDisplayName(pb);
				SignInController.mInstance.SetOriSecondaryPlayerID(pc);
				SignInController.mInstance.SetOriSecondaryDisplayName(pd);

				SignInController.mInstance.LoadPlayerID(pa);
				SignInController.mInstance.LoadDisplayName(pb);
				SignInController.mInstance.LoadSecondaryID(pc);
				SignInController.mInstance.LoadSecondaryDisplayName(pd);
			}
			else
			{
				// The four identity strings are read in the same order as on the cloud path.
				SignInController.mInstance.LoadPlayerID(reader.ReadString());
				SignInController.mInstance.LoadDisplayName(reader.ReadString());
				SignInController.mInstance.LoadSecondaryID(reader.ReadString());
				SignInController.mInstance.LoadSecondaryDisplayName(reader.ReadString());
			}
			Player.Metrics_UID = reader.ReadString();




			//Quests
			QuestManager.Quest1_Level = reader.ReadInt32();
			// Each of the three quests takes four Int32 values in the order level, progress,
			// target, type.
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


			// Daily Dungeon
			DailyDungeon.DailyDungeonString = reader.ReadString();

			// Bestiary
			for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
			{
				// One Int32 for each slot of the current bestiary array, so the array's length
				// sets how many bytes are read.
				localplayer.MonstersSeenOrCaptured[i] = reader.ReadInt32();
			}

			//Dice Shards
			localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32();
			// The seven shard counts are read in a fixed order, and that order is the file format.
			localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32();

			// player online stats/achievements
			Player.PlayerTutorialsComplete = reader.ReadInt32();
			// Booleans take one byte each in BinaryReader.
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

			// The last unique login day is stored the same way as the other dates, through
			// ToBinary/FromBinary.
			Int64 dt2 = reader.ReadInt64(); Player.LastUniqueDay = DateTime.FromBinary(dt2);

			Player.Stat_HighestAttackValue = reader.ReadInt32();
			Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
			Player.Stat_TrohyDiceGained = reader.ReadInt32();
			Player.Stat_TrophyDceLost = reader.ReadInt32();

			// tree achievement progress : 0   0   0   0
			Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();
			// The ladder progress values are single bytes, so each one is limited to 0 to 255.
			Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
			Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
			Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();

			// Stored as a double and narrowed to float, so any precision beyond float is lost.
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

			// different items collected (unassigned to a monster)
			for (int d = 0; d < localplayer.ItemsCollected_Unassigned.Length; d++)
			{
				// Each unassigned item entry is a signed byte, so the range is -128 to 127, and
				// the array's length sets how many are read.
				localplayer.ItemsCollected_Unassigned[d] = reader.ReadSByte();
			}

			//Player Statistics
			localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
			localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
			localplayer.Stat_TimesDied = reader.ReadInt32();

			/////// Stamina saving
			Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();
			// The stamina byte is always read to keep the stream aligned. When stamina is
			// disabled, the loaded value is replaced with GameBalanceStats.StaminaLives.
			if (!Game1.g_isStaminaEnabled) { Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives; }

			// The last battle time and the last PVP time use the same ToBinary encoding.
			Int64 dt3 = reader.ReadInt64(); localplayer.TimeLastBattleEnded = DateTime.FromBinary(dt3);

			Int64 dt4 = reader.ReadInt64(); localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(dt4);

			// risky tower
			Player.RiskyTowerMonsterCatcherLevel = reader.ReadInt32();
			// These are the last player-wide values before the per-hero blocks.
			Player.RiskyTowerRewardCurrency = reader.ReadInt32();

			////Load Heroes
			for (int j = 0; j < localplayer.heroes.Length; j++)
			{
				/////Unlocked Levels
				localplayer.heroes[j].RiskyTowerProgress = reader.ReadInt32();

				//Adventure
				localplayer.heroes[j].AdventureProgress = reader.ReadInt32();
				// Every hero in the array has a full block of the same shape, read in array order.
				localplayer.heroes[j].AdventureRewards = reader.ReadInt32();
				localplayer.heroes[j].AdventureRewardCurrency = reader.ReadInt32();
				localplayer.heroes[j].skin_Appearance = reader.ReadByte();

				//BattleData
				localplayer.heroes[j].battledata.CaptureDice = reader.ReadInt32();
				// This field sits between CaptureDice and the colours in the stream.
				localplayer.heroes[j].PremiumMonsterSlotsPurchased = reader.ReadInt32();

				// The colour is reset and then filled from three doubles, 24 bytes in all, each
				// narrowed to float.
				localplayer.heroes[j].battledata.SecondaryColour = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
				localplayer.heroes[j].battledata.SecondaryColour.X = (float)reader.ReadDouble();
				localplayer.heroes[j].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
				localplayer.heroes[j].battledata.SecondaryColour.Z = (float)reader.ReadDouble();

				//tertiary colour
				localplayer.heroes[j].TertiaryColour = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
				// The tertiary colour is stored on the hero itself rather than on battledata, but
				// it has the same three-double layout.
				localplayer.heroes[j].TertiaryColour.X = (float)reader.ReadDouble();
				localplayer.heroes[j].TertiaryColour.Y = (float)reader.ReadDouble();
				localplayer.heroes[j].TertiaryColour.Z = (float)reader.ReadDouble();

				//Active Dice
				for (int i = 0; i < 4; i++) { localplayer.heroes[j].battledata.ActiveDiceList[i] = (DiceType)reader.ReadInt32(); }

				//Dice Status
				for (int i = 0; i < localplayer.heroes[j].battledata.sDiceStatus.Length; i++)
				{
					// Hero dice status entries hold two Int32 values each, while pet entries below
					// hold four.
					localplayer.heroes[j].battledata.sDiceStatus[i].dicestatus = (DiceStatus)reader.ReadInt32();
					localplayer.heroes[j].battledata.sDiceStatus[i].SlotAssignedTo = reader.ReadInt32();
				}

				//Item Data
				for (int i = 0; i < 4; i++)
				{
					// ItemID is set before SetUpItem so that setup uses the loaded ID; four item
					// slots are always read.
					localplayer.heroes[j].battledata.itemsheld.items[i].ItemID = reader.ReadInt32();
					localplayer.heroes[j].battledata.itemsheld.items[i].SetUpItem();
				}

				// These four values come after the items and before the health bar is built.
				localplayer.heroes[j].battledata.CurrentXPLevel = reader.ReadInt32();
				localplayer.heroes[j].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
				localplayer.heroes[j].battledata.NumberOfUnlockedDice = reader.ReadInt32();
				localplayer.heroes[j].battledata.MaxHealth = reader.ReadInt32();

				// The health bar is rebuilt from the MaxHealth just read, so this line must stay
				// after that read.
				localplayer.heroes[j].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[j].battledata.MaxHealth);

				//Statistics
				localplayer.heroes[j].Stat_DiceRolled = reader.ReadInt32();
				// The per-hero statistics are six Int32 values in a fixed order.
				localplayer.heroes[j].Stat_EnemiesKilled = reader.ReadInt32();
				localplayer.heroes[j].Stat_EnemiesCaptured = reader.ReadInt32();
				localplayer.heroes[j].Stat_MultiplayerBattles = reader.ReadInt32();
				localplayer.heroes[j].Stat_RollingRoundsCompleted = reader.ReadInt32();
				localplayer.heroes[j].Stat_TotalATtackPointsRolled = reader.ReadInt32();

				// CalculateStats runs once the hero's own data is loaded but before its pet data
				// is read.
				localplayer.heroes[j].CalculateStats();

				//Pets - Assignments
				for (int i = 0; i < localplayer.heroes[j].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
				{
					// Party assignments are indexes into PetMonsters, one Int32 for each slot of
					// the current array.
					localplayer.heroes[j].PetMonstersAssignToParty_IndexFromPetMonsters[i] = reader.ReadInt32();
				}

				//Pets
				for (int i = 0; i < localplayer.heroes[j].PetMonsters.Length; i++)
				{
					// Each pet slot has a fixed-shape record, starting with growth scale as a
					// double narrowed to float.
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.MonsterGrowthScale = (float)reader.ReadDouble();
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.CaptureDice = reader.ReadInt32();
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.SecondaryColour = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.SecondaryColour.X = (float)reader.ReadDouble();
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.SecondaryColour.Y = (float)reader.ReadDouble();
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.SecondaryColour.Z = (float)reader.ReadDouble();
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.CurrentXPLevel = reader.ReadInt32();
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
					// MonsterID is read partway through the record and then checked once the whole
					// record has been read.
					localplayer.heroes[j].PetMonsters[i].MonsterID = reader.ReadInt32();
					localplayer.heroes[j].PetMonsters[i].MaxHealth = reader.ReadInt32();
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.NumberOfUnlockedDice = reader.ReadInt32();

					// Unlike the hero's list, the pet's active dice list is replaced with a new
					// four-element array before it is filled.
					localplayer.heroes[j].PetMonsters[i].petmonster.battledata.ActiveDiceList = new DiceType[4];
					for (int t = 0; t < 4; t++)
					{
						localplayer.heroes[j].PetMonsters[i].petmonster.battledata.ActiveDiceList[t] = (DiceType)reader.ReadInt32();
					}
					// Each pet dice status entry holds four Int32 values: status, slot, level and
					// XP in this level.
					for (int t = 0; t < localplayer.heroes[j].PetMonsters[i].petmonster.battledata.sDiceStatus.Length; t++)
					{
						localplayer.heroes[j].PetMonsters[i].petmonster.battledata.sDiceStatus[t].dicestatus = (DiceStatus)reader.ReadInt32();
						localplayer.heroes[j].PetMonsters[i].petmonster.battledata.sDiceStatus[t].SlotAssignedTo = reader.ReadInt32();
						localplayer.heroes[j].PetMonsters[i].petmonster.battledata.sDiceStatus[t].DiceLevel = reader.ReadInt32();
						localplayer.heroes[j].PetMonsters[i].petmonster.battledata.sDiceStatus[t].DiceXP_ThisLevel = reader.ReadInt32();
					}

					// Four item slots follow the same set-ID-then-SetUpItem order as the hero's
					// items.
					for (int l = 0; l < 4; l++)
					{
						localplayer.heroes[j].PetMonsters[i].petmonster.battledata.itemsheld.items[l].ItemID = reader.ReadInt32(); localplayer.heroes[j].PetMonsters[i].petmonster.battledata.itemsheld.items[l].SetUpItem();
					}

					// This rank value closes the pet record.
					localplayer.heroes[j].PetMonsters[i].petmonster.Rank_WorstZero_S5 = reader.ReadInt32();

					// Post-load setup runs only for slots whose MonsterID is not -1. Empty slots
					// still have every field read, so each slot takes the same number of bytes
					// whether or not it holds a pet.
					if (localplayer.heroes[j].PetMonsters[i].MonsterID != -1) { localplayer.heroes[j].PetMonsters[i].SetMonstersUpAfterDataLoad(); }

				}

				//set up unlocks and monster seen
				localplayer.heroes[j].SetUpUnlocksAfterLoad();
			}
			///////////////////

			//Player States - campaign unlocks per Level.
			Player.LevelsPlayed = reader.ReadInt32();
			// One byte per area, for as many areas as the current array holds, so each count is
			// limited to 0 to 255.
			for (int c = 0; c < Player.CompletedLevelsPerArea.Length; c++) { Player.CompletedLevelsPerArea[c] = reader.ReadByte(); }
			for (int c = 0; c < Player.UnlockedLevelsPerArea.Length; c++) { Player.UnlockedLevelsPerArea[c] = reader.ReadByte(); }

			//Player States
			localplayer.HighestLevelReachedInRiskyTower = reader.ReadInt32();
			// Exactly 15 Int32 values are read here whatever the array's length.
			for (int i = 0; i < 15; i++) { localplayer.CurentlyAvailableLevels[i] = reader.ReadInt32(); }
			localplayer.Coins = reader.ReadInt32();
			// Volumes are stored as whole tenths, so a stored 7 becomes 0.1f × 7, about 0.7.
			Game1.MusicVolume = 0.1f * reader.ReadInt32();
			Game1.SFXVolume = 0.1f * reader.ReadInt32();

			///Secondary loading classes - in the same save check as the main stuffs
			SaveRevengeBattles.LoadRevengeBattles(reader);

			
			// The revenge battle data is read from the same stream just before this line, so it
			// must consume exactly its own bytes for this read to line up.
			Player.PlayerHasPurchasedFirstTimeBuyerPack = reader.ReadInt32();
			
			

			// Once loading ends, the single-player stamina flag is cleared only when stamina is
			// enabled, while the PVP flag below is always cleared.
			if (Game1.g_isStaminaEnabled) { Game1.Feature_SP_Stamina_Disabled = false; }
			Game1.Feature_PVP_Stamina_Dasabled = false;
		}





	}

}
