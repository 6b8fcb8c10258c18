using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using PixelDice;

using PixelDice.Quests;


namespace PixelDice.SaveSystem {
	/// <summary>
	/// Holds the loader for one save layout. Values carry no tags or field names, so the sequence
	/// of reads here must match the order in which the bytes were written; one read added, dropped
	/// or resized shifts every value after it.
	/// </summary>
	class SaveVersion__114 {
		/// <summary>
		/// Reads the whole save in one pass, writing into the given player, static Player fields
		/// and other game-wide statics. When calledFromCloudSave is true, the sign-in type is
		/// skipped and the sign-in identities are recorded twice, as described below.
		/// </summary>
		public static void LoadVersion114(Player localplayer, System.IO.BinaryReader reader, bool calledFromCloudSave = false, int FileToRead = 0)
		{
	
								
			
			localplayer.UncutDiceCount = reader.ReadInt32 ();
			
			// DateTime.FromBinary restores both the ticks and the DateTimeKind packed into the
			// 64-bit value.
			Int64 temp = reader.ReadInt64();
			Game1.SaveTimeStamp = DateTime.FromBinary( temp );
			
						Player.HasUsedCloudSave = reader.ReadBoolean();
			
			Player.IsLoggedInToGameCenterAndSollenex = reader.ReadBoolean();
		// The sign-in type string is always present in the stream. A cloud load reads it and
		// throws it away, so the reader stays aligned with the next field.
		if( calledFromCloudSave == false ) {
				SignInController.mInstance.LoadSignInType(reader.ReadString());
			}else {
				reader.ReadString();
			}
			
			// For a cloud load the four identity strings are read into locals so each can go to
			// two setters, the Ori ones and the normal Load ones. A local load passes them
			// straight to the Load setters.
			if (calledFromCloudSave == true) {
				string playerid = reader.ReadString();
				string displayname = reader.ReadString();
				string secondaryplayerid = reader.ReadString();
				string secondarydisplayname = reader.ReadString();
				
				SignInController.mInstance.SetOriPlayerID(playerid);
				SignInController.mInstance.SetOriDisplayName(displayname);
				SignInController.mInstance.SetOriSecondaryPlayerID(secondaryplayerid);
				SignInController.mInstance.SetOriSecondaryDisplayName(secondarydisplayname);
				
				SignInController.mInstance.LoadPlayerID(playerid);
				SignInController.mInstance.LoadDisplayName(displayname);
				SignInController.mInstance.LoadSecondaryID(secondaryplayerid);
				SignInController.mInstance.LoadSecondaryDisplayName(secondarydisplayname);
			}else {
				SignInController.mInstance.LoadPlayerID(reader.ReadString());
				SignInController.mInstance.LoadDisplayName(reader.ReadString());
				SignInController.mInstance.LoadSecondaryID(reader.ReadString());
				SignInController.mInstance.LoadSecondaryDisplayName(reader.ReadString());
			}
			Player.Metrics_UID = reader.ReadString();
			
			// Three quest slots follow, each as four Int32 values in the order level, progress,
			// target, type.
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
			DailyDungeon.DailyDungeonString = reader.ReadString();
			// These arrays keep their current length, and no count is read from the stream. The
			// stored data must hold exactly that many entries; a longer array would pull later
			// fields into it.
			for(int i = 0; i < localplayer.MonstersSeenOrCaptured.Length;i++)
			{localplayer.MonstersSeenOrCaptured[i] = reader.ReadInt32();}
			try {
				for(int i = 0;i < localplayer.MonsterStickersCollected.Length;i++)
				{localplayer.MonsterStickersCollected[i] = reader.ReadSByte();}
			}catch( Exception ) { // for legacy save files written out as bytes instead of sbytes
				for(int i = 0;i < localplayer.MonsterStickersCollected.Length;i++)
				{localplayer.MonsterStickersCollected[i] = (sbyte)reader.ReadByte();}
			}
			
			// The seven shard counts are read in this fixed order. Swapping two lines would
			// silently swap the counts.
			localplayer.DiceShardInventory.NormalShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.RareShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.HealthShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.FireShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.ForestShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.WaterShardCount = reader.ReadInt32();
			localplayer.DiceShardInventory.VeryRareShardCount = reader.ReadInt32();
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
			Player.MonstersCaught_AllTimeCount	= reader.ReadInt32();
			
			Player.Stat_AllTime_MultiplayerGamesWon = reader.ReadInt32();
			Player.Stat_AllTime_MultiplayerGamesLost = reader.ReadInt32();
			Player.Stat_UniqueDaysLoggedIn = reader.ReadInt32();
			Player.StatNumberOfMonstersSetFree_Released = reader.ReadInt32();
			Player.LastUniqueDay = DateTime.FromBinary(reader.ReadInt64());
			
			
			Player.Stat_HighestAttackValue = reader.ReadInt32();
			Player.Stat_AllTime_MultiplayerGamesPlayed = reader.ReadInt32();
			
			Player.Stat_TrohyDiceGained = reader.ReadInt32();
			Player.Stat_TrophyDceLost = reader.ReadInt32();
			
			// The four ladder values are single bytes, not Int32, so each advances the stream by
			// one byte.
			Player.Progress_PVP_Tree_Ladder0 = reader.ReadByte();
			Player.Progress_PVP_Tree_Ladder1 = reader.ReadByte();
			Player.Progress_PVP_Tree_Ladder2 = reader.ReadByte();
			Player.Progress_PVP_Tree_Ladder3 = reader.ReadByte();
			// Stored as a double and narrowed to float on load.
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
			for(int i = 0;i < localplayer.ItemsCollected_Unassigned.Length;i++)
			{localplayer.ItemsCollected_Unassigned[i] = reader.ReadSByte();}
			
			// Unlike the fixed-size arrays above, these two arrays are rebuilt with a length taken
			// from the stream. For example, a count of 5 with only 3 bytes left in a seekable
			// stream throws before any allocation happens.
			Int32 c = ReadElementCount(reader);
			Player.RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[c];
			for (int i=0;i < Player.RiskyTowerFlags_PerHero_HasDiedInThisTower.Length;i++)
			{
				Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = reader.ReadBoolean();
			}
			
			c = ReadElementCount(reader);
			Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[c];
			for (int i=0;i < Player.RiskyTowerFlags_LevelsForEachSpecial.Length;i++)
			{
				Player.RiskyTowerFlags_LevelsForEachSpecial[i] = reader.ReadByte();
			}
			
			Player.RiskyTowerFlagPosition = reader.ReadInt32(); 
			
		
			
			Player.ArenaHasBeenRevealed = reader.ReadBoolean();
			Player.RiskyTowerRevealed = reader.ReadBoolean();
			
			
			localplayer.Stat_TotalEnemiesKilled = reader.ReadInt32();
			localplayer.Stat_TotalDiceRolled = reader.ReadInt32();
			localplayer.Stat_TimesDied = reader.ReadInt32();
			
			// The byte is always consumed so that later fields stay aligned, even when stamina is
			// off and the value is replaced by GameBalanceStats.StaminaLives.
			Player.StaminaLifeCount_SinglePlayer = reader.ReadByte();
			if (!Game1.g_isStaminaEnabled)
				Player.StaminaLifeCount_SinglePlayer = GameBalanceStats.StaminaLives;
			localplayer.TimeLastBattleEnded = DateTime.FromBinary(reader.ReadInt64());
			localplayer.TimeSinceLastPVPBattle = DateTime.FromBinary(reader.ReadInt64());
			
			Player.RiskyTowerMonsterCatcherLevel = reader.ReadInt32();
			Player.RiskyTowerRewardCurrency = reader.ReadInt32();
			
			
			// Each hero's record is read in turn, and the heroes array is iterated as it already
			// exists. Every entry, along with its battledata, item slots and pet slots, must
			// already be allocated before loading.
			for (int i=0;i < localplayer.heroes.Length;i++)
			{
				localplayer.heroes[i].RiskyTowerProgress = reader.ReadInt32();
				localplayer.heroes[i].AdventureProgress = reader.ReadInt32();	
				localplayer.heroes[i].AdventureRewards = reader.ReadInt32();
				localplayer.heroes[i].AdventureRewardCurrency = reader.ReadInt32();
				localplayer.heroes[i].skin_Appearance = reader.ReadByte();
				localplayer.heroes[i].battledata.CaptureDice = reader.ReadInt32();
				
				localplayer.heroes[i].PremiumMonsterSlotsPurchased = reader.ReadInt32();
								
				// Vector3 is a struct. The field is reset to zero and then each component is
				// filled from a double narrowed to float.
				localplayer.heroes[i].battledata.SecondaryColour = new Vector3(0,0,0);
				localplayer.heroes[i].battledata.SecondaryColour.X = (float)reader.ReadDouble();
				localplayer.heroes[i].battledata.SecondaryColour.Y = (float)reader.ReadDouble();
				localplayer.heroes[i].battledata.SecondaryColour.Z = (float)reader.ReadDouble();
				
				localplayer.heroes[i].TertiaryColour = new Vector3(0,0,0);
				localplayer.heroes[i].TertiaryColour.X = (float)reader.ReadDouble();
				localplayer.heroes[i].TertiaryColour.Y = (float)reader.ReadDouble();
				localplayer.heroes[i].TertiaryColour.Z = (float)reader.ReadDouble();
				
				// Exactly four dice types are stored per hero, whatever length ActiveDiceList has.
				for (int n=0;n < 4;n++)
				{
					localplayer.heroes[i].battledata.ActiveDiceList[n] = (DiceType)reader.ReadInt32();
				}
				
				// Hero dice status entries carry two Int32 values each: status, then slot. Pet
				// entries further down carry four, so the two loops are not interchangeable.
				for (int n=0;n < localplayer.heroes[i].battledata.sDiceStatus.Length;n++)
				{
					localplayer.heroes[i].battledata.sDiceStatus[n].dicestatus = (DiceStatus)reader.ReadInt32();
					localplayer.heroes[i].battledata.sDiceStatus[n].SlotAssignedTo = reader.ReadInt32();
				}
				
				 for (int n = 0; n < 4; n++)
                 	{
					// SetUpItem runs right after each ID is set, so each item is prepared from the
					// ID just read.
					localplayer.heroes[i].battledata.itemsheld.items[n].ItemID = reader.ReadInt32();
					
					localplayer.heroes[i].battledata.itemsheld.items[n].SetUpItem();
				 	}
				
				localplayer.heroes[i].battledata.CurrentXPLevel = reader.ReadInt32();
				localplayer.heroes[i].battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
				localplayer.heroes[i].battledata.NumberOfUnlockedDice = reader.ReadInt32();
				localplayer.heroes[i].battledata.MaxHealth = reader.ReadInt32();
				// The health bar is rebuilt from the MaxHealth value read on the line above, so
				// that read has to come first.
				localplayer.heroes[i].battledata.characterhealthbar = new CharacterHealthBar(localplayer.heroes[i].battledata.MaxHealth);
				
				localplayer.heroes[i].Stat_DiceRolled = reader.ReadInt32();
				localplayer.heroes[i].Stat_EnemiesKilled = reader.ReadInt32();
				localplayer.heroes[i].Stat_EnemiesCaptured = reader.ReadInt32();
				localplayer.heroes[i].Stat_MultiplayerBattles = reader.ReadInt32();
				
				localplayer.heroes[i].Stat_RollingRoundsCompleted = reader.ReadInt32();
				localplayer.heroes[i].Stat_TotalATtackPointsRolled = reader.ReadInt32();
				
				// CalculateStats runs once the hero's level, dice and stat counters are loaded,
				// and before the party indices and pets are read.
				localplayer.heroes[i].CalculateStats();
				
				for(int m = 0;m < localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters.Length; m++)
				{
					localplayer.heroes[i].PetMonstersAssignToParty_IndexFromPetMonsters[m] = reader.ReadInt32();
				}
				// Every pet slot has a full record in the stream, whether or not it holds a
				// monster.
				for (int n=0;n < localplayer.heroes[i].PetMonsters.Length;n++)
				{
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.MonsterGrowthScale = (float)reader.ReadDouble();
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.CaptureDice = reader.ReadInt32();
	
					
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.SecondaryColour = new Vector3(0,0,0);
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.SecondaryColour.X = (float)reader.ReadDouble();
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.SecondaryColour.Y = (float)reader.ReadDouble();
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.SecondaryColour.Z = (float)reader.ReadDouble();
					
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.CurrentXPLevel = reader.ReadInt32();

					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.CurrentXPProgressInToThisLevel = reader.ReadInt32();
					
					localplayer.heroes[i].PetMonsters[n].MonsterID = reader.ReadInt32();
					localplayer.heroes[i].PetMonsters[n].MaxHealth = reader.ReadInt32();
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.NumberOfUnlockedDice = reader.ReadInt32();
					
					// Unlike the hero, a pet gets a fresh four-entry dice array before it is
					// filled, so its existing array length does not matter here.
					localplayer.heroes[i].PetMonsters[n].petmonster.battledata.ActiveDiceList = new DiceType[4];
					
					for (int m=0;m < 4;m++)
					{
						localplayer.heroes[i].PetMonsters[n].petmonster.battledata.ActiveDiceList[m]  = (DiceType)reader.ReadInt32();
					}
					
					// Each pet dice status entry is four Int32 values: status, slot, level, then
					// XP within that level.
					for (int m=0;m < localplayer.heroes[i].PetMonsters[n].petmonster.battledata.sDiceStatus.Length;m++)
					{
						localplayer.heroes[i].PetMonsters[n].petmonster.battledata.sDiceStatus[m].dicestatus = (DiceStatus)reader.ReadInt32();
						localplayer.heroes[i].PetMonsters[n].petmonster.battledata.sDiceStatus[m].SlotAssignedTo =reader.ReadInt32();
						localplayer.heroes[i].PetMonsters[n].petmonster.battledata.sDiceStatus[m].DiceLevel = reader.ReadInt32();
						localplayer.heroes[i].PetMonsters[n].petmonster.battledata.sDiceStatus[m].DiceXP_ThisLevel = reader.ReadInt32();
					}
					for (int m=0;m < 4; m++)
					{
						localplayer.heroes[i].PetMonsters[n].petmonster.battledata.itemsheld.items[m].ItemID = reader.ReadInt32();
						localplayer.heroes[i].PetMonsters[n].petmonster.battledata.itemsheld.items[m].SetUpItem();
					}
					
					localplayer.heroes[i].PetMonsters[n].petmonster.Rank_WorstZero_S5 = reader.ReadInt32();		
					
					// A MonsterID of -1 skips the post-load setup. The slot's fields have already
					// been read, so the stream stays in step either way.
					if (localplayer.heroes[i].PetMonsters[n].MonsterID != -1)
					{
						localplayer.heroes[i].PetMonsters[n].SetMonstersUpAfterDataLoad();
					}
				}
				// Runs once per hero, after all of that hero's pets are loaded.
				localplayer.heroes[i].SetUpUnlocksAfterLoad();					
			}
			
			Player.LevelsPlayed = reader.ReadInt32();
			
			
			// Both per-area arrays are read as one byte per entry, with their lengths taken from
			// the existing arrays.
			for(int i = 0;i < Player.CompletedLevelsPerArea.Length;i++)
			{Player.CompletedLevelsPerArea[i] = reader.ReadByte();}
			for(int i = 0;i < Player.UnlockedLevelsPerArea.Length;i++)
			{Player.UnlockedLevelsPerArea[i] = reader.ReadByte();}
			localplayer.HighestLevelReachedInRiskyTower = reader.ReadInt32();
			// Exactly 15 entries are read here, unlike the other arrays, which use their own
			// length. CurentlyAvailableLevels must hold at least 15.
			for(int i = 0;i < 15;i++)
			{localplayer.CurentlyAvailableLevels[i] = reader.ReadInt32();}
			
			localplayer.Coins = reader.ReadInt32();
			// Volumes are stored as whole-number steps and scaled by 0.1. For example, a stored 7
			// becomes 0.7f.
			Game1.MusicVolume = reader.ReadInt32() * 0.1f;
			Game1.SFXVolume = reader.ReadInt32() * 0.1f;
			
			// Revenge battle data comes next in the stream and is read by its own loader with the
			// same reader, so it must start exactly here.
			SaveRevengeBattles.LoadRevengeBattles(reader);
			
			Player.PlayerHasPurchasedFirstTimeBuyerPack = reader.ReadInt32();
			
			// when loading in a Save from a old version of the game that did not have this
			// just make sure it is turned on.
			if( Game1.g_isStaminaEnabled )
				Game1.Feature_SP_Stamina_Disabled = false;
			
			// This flag is cleared on every load, with no condition, unlike the single-player flag
			// above.
			Game1.Feature_PVP_Stamina_Dasabled = false;
		 
		}
		
		// Reads a count of one-byte entries and makes sure the stream can hold that many.
		private static int ReadElementCount(System.IO.BinaryReader reader)
		{
			int count = reader.ReadInt32();
			Stream stream = reader.BaseStream;
			// Stream length minus position gives the bytes left. Since each entry is one byte, a
			// count above that cannot be satisfied. Streams that cannot seek are checked only for
			// a negative count.
			if (count < 0 || (stream.CanSeek && count > stream.Length - stream.Position))
				throw new EndOfStreamException();
			return count;
		}
  		
}
}
