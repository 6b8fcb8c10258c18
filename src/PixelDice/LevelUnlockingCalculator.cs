/*
 * Works out which world map zones and which levels within an area the player may enter, reading
 * and writing the static per-area arrays Player.CompletedLevelsPerArea and
 * Player.UnlockedLevelsPerArea. Finishing a level feeds in through CheckLevelsAttempted and
 * CheckUnlockedLevels, which raise those counts. Map queries such as GetAreaUnlocked,
 * CheckForAreanUnlocked and GetLevelButtonsCountForWorldMapZone also write back: they seed a
 * zone's first level, set reveal flags on WorldMapNewAreaReveal.WorldMapReveal, or unlock the next
 * level. Levels up to 7 open by finishing the one before; levels 8 to 10 open when a player stat
 * reaches a target from GameBalancig_LevelUnlockGoals, and
 * CheckSpecialSpecialLevelLockedRequirements turns that check into button text. Several methods
 * take the area from WorldMap.ActiveAreainWorldMap rather than from a parameter, so it must be set
 * to the right area before they are called.
 */
using Microsoft.Xna.Framework;

namespace PixelDice
{
	/*
	 * This class is purly static as there is NO need to actually be keeping track of these values, 
	 * they can be dynamically recalulated when needed.
	 */
	
	static class LevelUnlockingCalculator
	{
		/// <summary>
		/// Ten per area matches the cap of ten buttons in GetLevelButtonsCountForWorldMapZone and
		/// the level 8 to 10 goals in CheckCustmLevelRequirementsUnlocks.
		/// </summary>
		static int LevelsInNearbyByVillage = 10;
		static int LevelsInValleyOfTombs = 10;
		static int LevelsInForestOfTrees = 10;
		static int LevelsInLake = 10;
		static int LevelsInCavesOfHotFire = 10;
		
		static int LockedLevelsInNearbyByVillage = 3;
		static int LockedLevelsInValleyOfTombs = 3;
		static int LockedLevelsInForestOfTrees = 3;
		static int LockedLevelsInLake = 3;
		static int LockedLevelsInCavesOfHotFire = 3;
		
		/// <summary>
		/// When true, GetAreaUnlocked reports every zone as open (false) and skips all of its
		/// per-zone writes to Player and to the reveal state.
		/// </summary>
		internal static bool DebugOverrideLevelUnlocks = false;
		
		/// <summary>
		/// GetStat maps only CaptureThisManyMonsters, CompleteThisManyQuests,
		/// PlayOnThisManyDifferentDays, RollThisManyDice and CollectThisManyTrophyDice to a stat;
		/// any other member yields 0, so a level gated by one of the others never passes
		/// CheckCustmLevelRequirementsUnlocks.
		/// </summary>
		public enum SpecialLevelType
		{
			Gate,
			Objective,
			RollThisManyDice,
			PlayThisManyMultiPlayerGames,
			PlayOnThisManyDifferentDays,
			CollectThisManyTrophyDice,
			CaptureThisManyMonsters,
			SeeThisManyMonsters,
			BeatPreviousLevel,
			CompleteThisManyQuests,
			None
		}
		
		/// <summary>
		/// Wraps GetAreaUnlocked for a locked-area label. GetAreaUnlocked always hands back empty
		/// strings, so line1 ends up as "???" and line2 as empty, and the return value passes
		/// through unchanged, with true meaning the zone is still locked.
		/// </summary>
		public static bool GetLockedAreaStrings (out string line1, out string line2, WorldMapZone zone)
		{
			line1 = "";
			line2 = "";
			bool areaUnlocked = true;
	
			areaUnlocked = GetAreaUnlocked (out line1, out line2, zone);
			
			if (line1 == "")
				line1 = "???";
			
			return areaUnlocked;
		}
		
		
		/// <summary>
		/// Returns false when the zone's requirement is met and true while it is not, so callers
		/// treat false as open. Meeting a requirement can also write saved state: the zone's slot
		/// in UnlockedLevelsPerArea is raised from 0 to 1 so its first level becomes playable. For
		/// some zones it also sets ShowingNewAreaUnlocked together with an AreaUnlocked code on
		/// WorldMapReveal. Line1 and line2 are always returned empty.
		/// </summary>
		public static bool GetAreaUnlocked (out string Line1, out string line2, WorldMapZone mapzone)
		{
			bool AreaUnlocked = true;
			Line1 = "";
			line2 = "";
			
			if (DebugOverrideLevelUnlocks) {
				AreaUnlocked = false;
			} else {
				switch (mapzone) {
				// NearbyVillage is open from the start; its first level is seeded here whenever
				// its slot is still 0.
				case WorldMapZone.NearbyVillage:
					AreaUnlocked = false;
					if (Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] == 0)
						Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] = 1;
					break;
				case WorldMapZone.Arena:
					// Arena opens once slot 1 reaches 6 completed levels. Its reveal fires only at
					// exactly 6, before any multiplayer game, and only while AlreadyShowedArena is
					// false, which is set here so it fires once. At 7 or more the Arena is open
					// with no announcement.
					if (Player.CompletedLevelsPerArea [1] >= 6) {
						AreaUnlocked = false;
						if (Player.CompletedLevelsPerArea [1] == 6 && WorldMapNewAreaReveal.WorldMapReveal.AlreadyShowedArena == false && Player.Stat_AllTime_MultiplayerGamesPlayed == 0 && Player.ArenaHasBeenRevealed == false) {
							WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
							WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = -1;
							WorldMapNewAreaReveal.WorldMapReveal.AlreadyShowedArena = true;
						}
					}
					break;
				case WorldMapZone.ValleyofTombs:
					// Valley of Tombs needs 7 completed levels in slot 0, the NearbyVillage slot
					// per CheckUnlockedLevels; unlike the zones below, it raises no reveal.
					if (Player.CompletedLevelsPerArea [0] >= 7) {
						AreaUnlocked = false;
						if (Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] == 0)
							Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] = 1;
					}
					break;
				case WorldMapZone.CavesofHotFire:
					// Caves of Hot Fire needs 7 completed levels in slot 1. The reveal is raised
					// only on the call that moves the zone's slot from 0 to 1, so later calls
					// leave the reveal flags alone.
					if (Player.CompletedLevelsPerArea [1] >= 7) {
						AreaUnlocked = false;
						if (Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] == 0) {
							Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] = 1;
							WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
							WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 2;
						}
					}
					break;
				case WorldMapZone.ForestofTrees:
					// Forest of Trees, and the Lake below, need only 2 completed levels in the
					// previous slot (2 and 3 respectively), with the same one-time reveal as the
					// caves.
					if (Player.CompletedLevelsPerArea [2] >= 2) {
						AreaUnlocked = false;
						if (Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] == 0) {
							Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] = 1;
							WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
							WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 4;
						}
					}
					break;
				case WorldMapZone.Lake:
					if (Player.CompletedLevelsPerArea [3] >= 2) {
						AreaUnlocked = false;
						if (Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] == 0) {
							Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] = 1;
							WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
							WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 5;
						}
					}
					break;
				case WorldMapZone.MonsterIsland:
					// Monster Island opens after 4 completed levels in slot 1 unless
					// Game1.Feature_MonsterIslandDisabled is set; nothing is seeded or revealed
					// for it.
					if (Game1.Feature_MonsterIslandDisabled == false && Player.CompletedLevelsPerArea [1] >= 4) {
						AreaUnlocked = false;
					}
					break;
	
				case WorldMapZone.RiskyTower:
					{
						// While this is false, only the completion check below decides; setting it
						// to true opens the tower regardless of progress.
						bool isDebugCompletedLevel7ofAreas = false;

						// The tower needs at least 7 completed levels in every one of slots 0 to
						// 4.
						if (isDebugCompletedLevel7ofAreas ||
							(Player.CompletedLevelsPerArea [0] >= 7 &&
						Player.CompletedLevelsPerArea [1] >= 7 &&
						Player.CompletedLevelsPerArea [2] >= 7 &&
						Player.CompletedLevelsPerArea [3] >= 7 &&
						Player.CompletedLevelsPerArea [4] >= 7)) {

							AreaUnlocked = false;
							// RiskyTowerRevealed is not changed here, so while it stays false each
							// call rewrites slot 5 to 1 and raises the reveal flags again.
							if (Player.RiskyTowerRevealed == false) {
								Player.UnlockedLevelsPerArea [GetWorldZoneToInt (mapzone)] = 1;
								WorldMapNewAreaReveal.WorldMapReveal.ShowingNewAreaUnlocked = true;
								WorldMapNewAreaReveal.WorldMapReveal.AreaUnlocked = 6;
							}
						}
						break;
					}
				}
			}
			return AreaUnlocked;
		}
		
		/// <summary>
		/// Checks one zone through GetAreaUnlocked and, when it is open (false), makes sure that
		/// zone's fixed slot in UnlockedLevelsPerArea holds at least 1. It returns false for
		/// NearbyVillage without checking, and true for any zone with no case here. The strings
		/// from GetAreaUnlocked are discarded.
		/// </summary>
		public static bool CheckForAreanUnlocked (WorldMapZone mapzone, Player localplayer)
		{
			bool NewLevel = true;
			string Line1, line2;
			
			switch (mapzone) {
			case WorldMapZone.NearbyVillage:
				NewLevel = false;
				break;
			case WorldMapZone.ValleyofTombs:
				NewLevel = GetAreaUnlocked (out Line1, out line2, mapzone);
				if (NewLevel == false) {
					if (Player.UnlockedLevelsPerArea [1] == 0)
						Player.UnlockedLevelsPerArea [1] = 1;
				}
				break;
			case WorldMapZone.CavesofHotFire:
				NewLevel = GetAreaUnlocked (out Line1, out line2, mapzone);
				if (NewLevel == false) {
					// The push notification subscription runs only on the call that finds slot 2
					// still at 0.
					if (Player.UnlockedLevelsPerArea [2] == 0) {
						Player.UnlockedLevelsPerArea [2] = 1;
						PushNotificationApple.mInstance.SubscribeToPushNotification ();
					}
				}

				break;
			case WorldMapZone.ForestofTrees:
				NewLevel = GetAreaUnlocked (out Line1, out line2, mapzone);
				if (NewLevel == false) {
					if (Player.UnlockedLevelsPerArea [3] == 0)
						Player.UnlockedLevelsPerArea [3] = 1;
				}

				break;
			case WorldMapZone.Lake:
				NewLevel = GetAreaUnlocked (out Line1, out line2, mapzone);
				if (NewLevel == false) {
					if (Player.UnlockedLevelsPerArea [4] == 0)
						Player.UnlockedLevelsPerArea [4] = 1;
				}
				break;
			case WorldMapZone.RiskyTower:
				NewLevel = GetAreaUnlocked (out Line1, out line2, mapzone);
				break;
			case WorldMapZone.Arena:
				NewLevel = GetAreaUnlocked (out Line1, out line2, mapzone);
				break;
			case WorldMapZone.MonsterIsland:
				NewLevel = GetAreaUnlocked (out Line1, out line2, mapzone);
				break;

			}
			
			
			
			return NewLevel;
		}
		
		/// <summary>
		/// Example: with 3 unlocked levels and two NearbyVillage levels done, the zone shows 7
		/// buttons with 4 locked at the end, so 3 are playable.
		/// </summary>
		internal static int GetNumberOfPlayableLevelsForZone (WorldMapZone zone, Player localplayer)
		{
			int numoflockedlevels;
			int ValidLevelsInArea = GetLevelButtonsCountForWorldMapZone (zone, out numoflockedlevels, localplayer);
			
			return (ValidLevelsInArea - numoflockedlevels);
		}
		
		/// <summary>
		/// Counts the level buttons to draw for a zone and how many trailing ones are locked
		/// placeholders. DailyDungeon has 1 button, Arena 2, and RiskyTower 1, or 2 once its flag
		/// position is above 0; none of these have locked buttons. The other zones start from their
		/// unlocked count, and this call may also unlock the next level as a side effect.
		/// </summary>
		internal static int GetLevelButtonsCountForWorldMapZone (WorldMapZone zone, out int NumberOfLockedLevelsAtEnd, Player localplayer)
		{
			int ValidLevelsInArea = -1;
			NumberOfLockedLevelsAtEnd = 0;
			if (zone == WorldMapZone.DailyDungeon) {
				ValidLevelsInArea = 1;
			} else if (zone == WorldMapZone.Arena) {
				ValidLevelsInArea = 2;
			} else if (zone == WorldMapZone.RiskyTower) {
				ValidLevelsInArea = 1;
				if (Player.RiskyTowerFlagPosition > 0) {
					ValidLevelsInArea = 2;
				}
			} else {
				ValidLevelsInArea = Player.UnlockedLevelsPerArea [GetWorldZoneToInt (zone)];
			
				// Until two NearbyVillage levels are completed, every area shows only its unlocked
				// buttons, with no locked padding.
				if (Player.CompletedLevelsPerArea [0] >= 2) {
					
					// Pads the area to 7 buttons; for example, 4 unlocked levels are followed by 3
					// locked ones.
					if (ValidLevelsInArea < 7) {
						NumberOfLockedLevelsAtEnd = 7 - ValidLevelsInArea;
						ValidLevelsInArea = 7;
					} else {
						// Past 7, further levels appear only once Lake, ForestofTrees and
						// CavesofHotFire each have 7 completed; otherwise the count stays at the
						// unlocked number with none locked.
						if (Player.CompletedLevelsPerArea [GetWorldZoneToInt (WorldMapZone.Lake)] >= 7 &&
						    Player.CompletedLevelsPerArea [GetWorldZoneToInt (WorldMapZone.ForestofTrees)] >= 7 &&
						    Player.CompletedLevelsPerArea [GetWorldZoneToInt (WorldMapZone.CavesofHotFire)] >= 7
						) {
							//get stats for each level here
						
							float PercentageZero_to_one = 0f;
							int GateValue = 0;
							SpecialLevelType _GoaltTypeForThisUnlock = SpecialLevelType.None;
							// Tests the level after the unlocked count. The goal is looked up from
							// WorldMap.ActiveAreainWorldMap rather than from zone, so the active
							// area must match. A met goal raises the saved unlocked count by one
							// per call.
							bool UnlockDisplayForLockedLevel = CheckCustmLevelRequirementsUnlocks (localplayer, (Player.UnlockedLevelsPerArea [GetWorldZoneToInt (zone)] + 1), out PercentageZero_to_one, out GateValue, out _GoaltTypeForThisUnlock);
						
							if (UnlockDisplayForLockedLevel) {
								Player.UnlockedLevelsPerArea [GetWorldZoneToInt (zone)]++;
								ValidLevelsInArea++;
							}
						
							// Example: with 8 unlocked and the level 9 goal met, 9 are unlocked
							// and 10 buttons show, 1 of them locked. Once 10 are unlocked, no
							// locked button is added.
							ValidLevelsInArea = Player.UnlockedLevelsPerArea [GetWorldZoneToInt (zone)];
						
							if (ValidLevelsInArea < 10) {
								NumberOfLockedLevelsAtEnd = 1;
								ValidLevelsInArea++;
							}
						}

					}
				}
			}
			
			return ValidLevelsInArea;
		}
		
		/// <summary>
		/// Maps a zone to its index in the per-area arrays. Most zones use their enum value;
		/// RiskyTower is pinned to 5, MonsterIsland to 8 and Arena to -1, which would throw if used
		/// as an array index.
		/// </summary>
		internal static int GetWorldZoneToInt (WorldMapZone zone)
		{
			int zonetonum = (int)zone;
			
			if (zone == WorldMapZone.RiskyTower)
				zonetonum = 5;
			
			if (zone == WorldMapZone.Arena || zone == WorldMapZone.Arena)
				zonetonum = -1;
			
			if (zone == WorldMapZone.MonsterIsland)
				zonetonum = 8;
			
			return zonetonum;
		}
		
		/// <summary>
		/// True when the zone's completed count trails its unlocked count, meaning an unlocked
		/// level is still unbeaten. Arena has no slot, so instead it reports true until the first
		/// multiplayer game is played. A null CompletedLevelsPerArea gives false.
		/// </summary>
		internal static bool DoesThisZoneHaveANewLevel (bool IfLevelsTriedAlready_StillReturnTrue, WorldMapZone zone, Player localplayer)
		{
			bool ANewLevelExists = false;
			if (Player.CompletedLevelsPerArea != null) {
				int ArryWorldToInt = GetWorldZoneToInt (zone);
				if (ArryWorldToInt == -1) {
					ArryWorldToInt = 0;
				} else if (Player.CompletedLevelsPerArea [ArryWorldToInt] < Player.UnlockedLevelsPerArea [ArryWorldToInt]) {
					ANewLevelExists = true;
				}
				if (zone == WorldMapZone.Arena) {
					if (Player.Stat_AllTime_MultiplayerGamesPlayed < 1) {
						ANewLevelExists = true;
					}
				}
			}
			return ANewLevelExists;
		}
		
		/// <summary>
		/// Records the highest level finished in the active area after subtracting
		/// Game1.ActiveLevelAreaModifier, and returns true only when that beats the stored best. It
		/// does nothing and returns false during PVP. Example: level 14 with a modifier of 10 gives
		/// 4; a stored 3 becomes 4 and the call returns true, while a stored 4 stays and it returns
		/// false.
		/// </summary>
		internal static bool CheckLevelsAttempted (Player localplayer, int ActiveLevelThatWasJustCompleted)
		{
			bool LevelWillBeCounted = false;
			if (Game1.PVP_Active == false) {
				int zone = GetWorldZoneToInt (WorldMap.ActiveAreainWorldMap);
		
				// The comparison and the stored value both have
				// Game1.ActiveLevelAreaModifier subtracted.
				if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier > Player.CompletedLevelsPerArea [zone]) {
					// Stored as a byte, so a value above 255 would wrap.
					Player.CompletedLevelsPerArea [zone] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);
					LevelWillBeCounted = true;
				}
			}
				
			return LevelWillBeCounted;
		}
		
		/// <summary>
		/// Updates progress after a level in the active area is finished. LevelsPlayed grows on
		/// every call, and it is also the stat behind CompleteThisManyQuests goals. The completed
		/// count is raised to the finished level if higher. The unlocked count is raised to the
		/// next level only while the finished level is below 7, which leaves levels 8 to 10 to
		/// GetLevelButtonsCountForWorldMapZone. Areas other than the five listed only increase
		/// LevelsPlayed.
		/// </summary>
		internal static void CheckUnlockedLevels (Player localplayer, int ActiveLevelThatWasJustCompleted)
		{
			int zone = GetWorldZoneToInt (WorldMap.ActiveAreainWorldMap);
			
			Player.LevelsPlayed++;
			
			{
				// NearbyVillage uses the raw level number; the other four areas subtract
				// Game1.ActiveLevelAreaModifier first.
				if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage) {
					if (Player.CompletedLevelsPerArea [0] < ActiveLevelThatWasJustCompleted) {
						Player.CompletedLevelsPerArea [0] = (byte)ActiveLevelThatWasJustCompleted;
					}
					if (ActiveLevelThatWasJustCompleted < 7) {
						//increase unlocked level count here
						if (Player.UnlockedLevelsPerArea [0] < ActiveLevelThatWasJustCompleted + 1) {
							Player.UnlockedLevelsPerArea [0] = (byte)(ActiveLevelThatWasJustCompleted + 1);
						}
					}
	
				} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs) {
					// Example: finishing level 13 with a modifier of 10 gives 3, so completed
					// becomes at least 3 and unlocked at least 4. Finishing relative level 7
					// raises completed to 7 but unlocks nothing.
					if (Player.CompletedLevelsPerArea [zone] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) {
						Player.CompletedLevelsPerArea [zone] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);
					}
					if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7) {
						//increase unlocked level count here
						if (Player.UnlockedLevelsPerArea [zone] < ((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1)) {
							Player.UnlockedLevelsPerArea [zone] = (byte)((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1);
						}
					}
	
				} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire) {
					if (Player.CompletedLevelsPerArea [zone] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) {
						Player.CompletedLevelsPerArea [zone] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);
					}
					if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7) {
						//increase unlocked level count here
						if (Player.UnlockedLevelsPerArea [zone] < ((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1)) {
							Player.UnlockedLevelsPerArea [zone] = (byte)((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1);
						}
					}
	
				} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees) {
					if (Player.CompletedLevelsPerArea [zone] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) {
						Player.CompletedLevelsPerArea [zone] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);
					}
					if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7) {
						//increase unlocked level count here
						if (Player.UnlockedLevelsPerArea [zone] < ((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1)) {
							Player.UnlockedLevelsPerArea [zone] = (byte)((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1);
						}
					}
	
				} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake) {
					if (Player.CompletedLevelsPerArea [zone] < ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) {
						Player.CompletedLevelsPerArea [zone] = (byte)(ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier);
					}
					if (ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier < 7) {
						//increase unlocked level count here
						if (Player.UnlockedLevelsPerArea [zone] < ((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1)) {
							Player.UnlockedLevelsPerArea [zone] = (byte)((ActiveLevelThatWasJustCompleted - Game1.ActiveLevelAreaModifier) + 1);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Decides whether level LevelToCheck of the active area meets its stat goal. The goal type
		/// comes from that area's entry in GameBalancig_LevelUnlockGoals, and a target is set only
		/// for levels 8, 9 and 10. Any other level or area keeps a target of 0, which leaves the
		/// fraction at 0 and the result false. The target is output as GateValue and the progress
		/// as a fraction clamped to 0..1.
		/// </summary>
		internal static bool CheckCustmLevelRequirementsUnlocks (Player localplayer, int LevelToCheck,
			out float PercentageZero_to_one, out int GateValue, out SpecialLevelType _GoaltTypeForThisUnlock)
		{
			bool LevelUnlocked = true;
			PercentageZero_to_one = 0f;
			int NumReq = 0;
			float StatForThisLevel = 0f;
			SpecialLevelType GoaltTypeForThisUnlock = SpecialLevelType.None;
			
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage) {
				GoaltTypeForThisUnlock = GameBalancig_LevelUnlockGoals.NearbyVillageGoalType;
				if (LevelToCheck > 7) {
					LevelUnlocked = true;
					if (LevelToCheck == 8) {
						NumReq = GameBalancig_LevelUnlockGoals.NearbyVillageGoal_Level8Count;
					} else if (LevelToCheck == 9) {
						NumReq = GameBalancig_LevelUnlockGoals.NearbyVillageGoal_Level9Count;
					} else if (LevelToCheck == 10) {
						NumReq = GameBalancig_LevelUnlockGoals.NearbyVillageGoal_Level10Count;
					}
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs) {
				GoaltTypeForThisUnlock = GameBalancig_LevelUnlockGoals.ValleyOfTheTombsGoalType;
				if (LevelToCheck > 7) {
					LevelUnlocked = true;
					if (LevelToCheck == 8) {
						NumReq = GameBalancig_LevelUnlockGoals.ValleyOfTheTombs_Level8Count;
					} else if (LevelToCheck == 9) {
						NumReq = GameBalancig_LevelUnlockGoals.ValleyOfTheTombs_Level9Count;
					} else if (LevelToCheck == 10) {
						NumReq = GameBalancig_LevelUnlockGoals.ValleyOfTheTombs_Level10Count;
					}
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire) {
				GoaltTypeForThisUnlock = GameBalancig_LevelUnlockGoals.CavesOfHotFireGoalType;
				if (LevelToCheck > 7) {
					LevelUnlocked = true;
					if (LevelToCheck == 8) {
						NumReq = GameBalancig_LevelUnlockGoals.CavesOfHotFire_Level8Count;
					} else if (LevelToCheck == 9) {
						NumReq = GameBalancig_LevelUnlockGoals.CavesOfHotFire_Level9Count;
					} else if (LevelToCheck == 10) {
						NumReq = GameBalancig_LevelUnlockGoals.CavesOfHotFire_Level10Count;
					}
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees) {
				GoaltTypeForThisUnlock = GameBalancig_LevelUnlockGoals.ForestOfTreesGoalType;
				if (LevelToCheck > 7) {
					LevelUnlocked = true;
					if (LevelToCheck == 8) {
						NumReq = GameBalancig_LevelUnlockGoals.ForestOfTrees_Level8Count;
					} else if (LevelToCheck == 9) {
						NumReq = GameBalancig_LevelUnlockGoals.ForestOfTrees_Level9Count;
					} else if (LevelToCheck == 10) {
						NumReq = GameBalancig_LevelUnlockGoals.ForestOfTrees_Level10Count;
					}
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake) {
				GoaltTypeForThisUnlock = GameBalancig_LevelUnlockGoals.LakeSideGoalType;
				if (LevelToCheck > 7) {
					LevelUnlocked = true;
					if (LevelToCheck == 8) {
						NumReq = GameBalancig_LevelUnlockGoals.LakeSide_Level8Count;
					} else if (LevelToCheck == 9) {
						NumReq = GameBalancig_LevelUnlockGoals.LakeSide_Level9Count;
					} else if (LevelToCheck == 10) {
						NumReq = GameBalancig_LevelUnlockGoals.LakeSide_Level10Count;
					}
				}
			}
			
			// Example: a target of 40 with a stat of 30 gives 0.75, still locked; a stat of 50
			// gives 1.25, clamped to 1, unlocked.
			StatForThisLevel = GetStat (GoaltTypeForThisUnlock, localplayer);
			
			GateValue = NumReq;
			if (NumReq > 0)
				PercentageZero_to_one = ((float)StatForThisLevel / NumReq);
			PercentageZero_to_one = MathHelper.Clamp (PercentageZero_to_one, 0f, 1f);
			_GoaltTypeForThisUnlock = GoaltTypeForThisUnlock;
			
			if (PercentageZero_to_one >= 1f) {
				LevelUnlocked = true;
			} else {
				LevelUnlocked = false;
			}
			
			return LevelUnlocked;
		}
		
		//returns actual stats or zero
		static float GetStat (SpecialLevelType GoaltTypeForThisUnlock, Player localplayer)
		{
			float StatforThisLevel = 0f;
			
			// RollThisManyDice reads the passed player's own counter, while the others read static
			// Player totals; CompleteThisManyQuests counts LevelsPlayed.
			switch (GoaltTypeForThisUnlock) {
			case SpecialLevelType.CaptureThisManyMonsters:
				StatforThisLevel = Player.MonstersCaught_AllTimeCount;
				break;
			case SpecialLevelType.CompleteThisManyQuests:
				StatforThisLevel = Player.LevelsPlayed;
				break;
			case SpecialLevelType.PlayOnThisManyDifferentDays:
				StatforThisLevel = Player.Stat_UniqueDaysLoggedIn;
				break;
			case SpecialLevelType.RollThisManyDice:
				StatforThisLevel = localplayer.Stat_TotalDiceRolled;
				break;
			case SpecialLevelType.CollectThisManyTrophyDice:
				StatforThisLevel = Player.Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers;
				break;
			}
			return StatforThisLevel;
		}
		
		/// <summary>
		/// Works out what a level button in the active area shows. Below level 8 it only picks a
		/// localized text and returns false, with PercentageComplete left at 1. From level 8 on it
		/// runs the stat goal: a met goal returns false with StartLevel_Special_GateUnlocked, and
		/// an unmet one returns true with StartLevel_SpecialLocked and the goal text. Outside the
		/// five areas every output keeps its default.
		/// </summary>
		public static bool CheckSpecialSpecialLevelLockedRequirements (int LevelIndexTocheck, Player localplayer,
			out float PercentageComplete, out string LevelObjectiveText, out ButtonResult btnresult)
		{
			bool ShowRequirements = false;
			PercentageComplete = 1f;
			LevelObjectiveText = "";
			btnresult = ButtonResult.None;
			SpecialLevelType GoaltTypeForThisUnlock = SpecialLevelType.None;
			int GoalCount = 0;
			
			//yeah it would have been better to pass int Zone with index... but here we are.
			if (WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage) {
				// Level 1 of NearbyVillage gets its own text and never shows requirements.
				if (LevelIndexTocheck == 1) {
					LevelObjectiveText = SEngine.Localization.Localization.GetText (1765);
				}

				if (LevelIndexTocheck != 1 && LevelIndexTocheck < 8) {
					// Equal when the level just before this one is the next to play: checking
					// level 5 with 3 completed picks the first text, and with 2 completed the
					// second.
					if (Player.CompletedLevelsPerArea [0] == (LevelIndexTocheck - 2)) {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1766);
					} else {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1767);
					}
				} else if (LevelIndexTocheck != 1) {
					CheckCustmLevelRequirementsUnlocks (localplayer, LevelIndexTocheck, out PercentageComplete, out GoalCount, out GoaltTypeForThisUnlock);
					ShowRequirements = true;
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs) {
				if (LevelIndexTocheck < 8) {
					if (Player.CompletedLevelsPerArea [1] == (LevelIndexTocheck - 2)) {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1766);
					} else {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1767);
					}
				} else {
					CheckCustmLevelRequirementsUnlocks (localplayer, LevelIndexTocheck, out PercentageComplete, out GoalCount, out GoaltTypeForThisUnlock);
					ShowRequirements = true;
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.CavesofHotFire) {
				if (LevelIndexTocheck < 8) {
					if (Player.CompletedLevelsPerArea [2] == (LevelIndexTocheck - 2)) {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1766);
					} else {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1767);
					}
				} else {
					CheckCustmLevelRequirementsUnlocks (localplayer, LevelIndexTocheck, out PercentageComplete, out GoalCount, out GoaltTypeForThisUnlock);
					ShowRequirements = true;
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.ForestofTrees) {
				if (LevelIndexTocheck < 8) {
					if (Player.CompletedLevelsPerArea [3] == (LevelIndexTocheck - 2)) {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1766);
					} else {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1767);
					}
				} else {
					CheckCustmLevelRequirementsUnlocks (localplayer, LevelIndexTocheck, out PercentageComplete, out GoalCount, out GoaltTypeForThisUnlock);
					ShowRequirements = true;
				}
			} else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.Lake) {
				if (LevelIndexTocheck < 8) {
					if (Player.CompletedLevelsPerArea [4] == (LevelIndexTocheck - 2)) {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1766);
					} else {
						LevelObjectiveText = SEngine.Localization.Localization.GetText (1767);
					}
				} else {
					CheckCustmLevelRequirementsUnlocks (localplayer, LevelIndexTocheck, out PercentageComplete, out GoalCount, out GoaltTypeForThisUnlock);
					ShowRequirements = true;
				}
			}
			// LevelObjectiveText is replaced by the goal lines only while the goal is unmet.
			if (ShowRequirements) {
				string Line1;
				string line2;
				btnresult = ButtonResult.StartLevel_SpecialLocked;
				if (PercentageComplete >= 1f) {
					ShowRequirements = false;
					btnresult = ButtonResult.StartLevel_Special_GateUnlocked;
				} else {
					GetObjectivePercentAndStrings (GoaltTypeForThisUnlock, GoalCount, out Line1, out line2, PercentageComplete);
					
					LevelObjectiveText = Line1 + line2;
				}
			}
			return ShowRequirements;
		}
		
		/// <summary>
		/// Builds the two text parts for an unmet goal: Line1 is a localized prefix followed by the
		/// target and a space, and line2 is the localized goal wording. Types other than the five
		/// handled leave both empty. The return value is the progress as a whole percent,
		/// truncated, so 0.756 gives 75 and exactly 1 gives 99.
		/// </summary>
		static float GetObjectivePercentAndStrings (SpecialLevelType GoaltTypeForThisUnlock, int GateValue, out string Line1, out string line2, float Percent)
		{
			int PercentMoreLeft = (int)(Percent * 100);
			if (PercentMoreLeft == 100 && Percent < 100f) {
				PercentMoreLeft = 99;
			}
			Line1 = "";
			line2 = "";
			if (GoaltTypeForThisUnlock == SpecialLevelType.RollThisManyDice) {
				Line1 = SEngine.Localization.Localization.GetText (1058) + GateValue + " ";
				line2 = SEngine.Localization.Localization.GetText (1059); //roll dice
			} else if (GoaltTypeForThisUnlock == SpecialLevelType.CollectThisManyTrophyDice) {
				Line1 = SEngine.Localization.Localization.GetText (1060) + GateValue + " ";
				line2 = SEngine.Localization.Localization.GetText (1061); //win trophy dice
			} else if (GoaltTypeForThisUnlock == SpecialLevelType.CaptureThisManyMonsters) {
				Line1 = SEngine.Localization.Localization.GetText (1056) + GateValue + " ";
				line2 = SEngine.Localization.Localization.GetText (1057); //catch monsters
			} else if (GoaltTypeForThisUnlock == SpecialLevelType.PlayOnThisManyDifferentDays) {
				Line1 = SEngine.Localization.Localization.GetText (1054) + GateValue + " ";
				line2 = SEngine.Localization.Localization.GetText (1055); //sign in days
			}
			if (GoaltTypeForThisUnlock == SpecialLevelType.CompleteThisManyQuests) {
				Line1 = SEngine.Localization.Localization.GetText (1052) + GateValue + " ";
				line2 = SEngine.Localization.Localization.GetText (1053); //of x quests
			}
			
			return PercentMoreLeft;
		}

		/// <summary>
		/// Shifts CurentlyAvailableLevels left, starting at the entry equal to the finished level,
		/// and puts the next number into the first slot that has no level; -1 and 0 both count as
		/// no level. The new number is one past the highest value read up to that slot. Example:
		/// [3,4,5,-1] after finishing 3 becomes [4,5,6,-1], and a full [3,4,5] becomes [4,5,6]. If
		/// the finished level is absent, nothing changes.
		/// </summary>
		private static void CycleLevels (Player localplayer, int ActiveLevelThatWasJustCompleted)
		{
			bool TheseLevelsHaventStartedToCycleYet = false;
			bool HasAlreadyCycled = false;
			int HighestLevelIndex = 0;
			
			for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++) {
				if (localplayer.CurentlyAvailableLevels [i] > HighestLevelIndex) {
					HighestLevelIndex = localplayer.CurentlyAvailableLevels [i];
				}
				if (localplayer.CurentlyAvailableLevels [i] == ActiveLevelThatWasJustCompleted) {
					TheseLevelsHaventStartedToCycleYet = true;
				}
				if (TheseLevelsHaventStartedToCycleYet) {
					if (i < (localplayer.CurentlyAvailableLevels.Length - 1)) {
						if (localplayer.CurentlyAvailableLevels [i + 1] != -1 && localplayer.CurentlyAvailableLevels [i + 1] != 0) {
							localplayer.CurentlyAvailableLevels [i] = localplayer.CurentlyAvailableLevels [i + 1];
						} else {
							if (HasAlreadyCycled == false) {
								HasAlreadyCycled = true;
								localplayer.CurentlyAvailableLevels [i] = (HighestLevelIndex + 1);
							}
						}
					} else {
						if (HasAlreadyCycled == false) {
							localplayer.CurentlyAvailableLevels [i] = (HighestLevelIndex + 1);
						}
					}
				}
			}

		}

		/// <summary>
		/// Fills the first empty slot of CurentlyAvailableLevels. With AddLockedLevel set, the
		/// first -1 becomes 0. Otherwise the first -1 or 0 gets one more than the highest number
		/// before it, so [1,2,0,-1] becomes [1,2,3,-1]. A full array is left unchanged.
		/// </summary>
		private static void AddNewLevel (Player localplayer, bool AddLockedLevel)
		{
			int HighestLevelIndex = 0;
			bool HasAlreadyAdded = false;
			for (int i = 0; i < localplayer.CurentlyAvailableLevels.Length; i++) {
				if (AddLockedLevel) {
					if (localplayer.CurentlyAvailableLevels [i] == -1 && !HasAlreadyAdded) {
						HasAlreadyAdded = true;
						localplayer.CurentlyAvailableLevels [i] = 0;
					}
				} else {
					if (localplayer.CurentlyAvailableLevels [i] != 0 && localplayer.CurentlyAvailableLevels [i] != -1) {
						if (localplayer.CurentlyAvailableLevels [i] > HighestLevelIndex) {
							HighestLevelIndex = localplayer.CurentlyAvailableLevels [i];
						}
					} else {
						if (!HasAlreadyAdded) {
							HasAlreadyAdded = true;
							localplayer.CurentlyAvailableLevels [i] = (HighestLevelIndex + 1);

						}
					}
				}
			}
		}

	}

	
}
