/*
 * Turns the player's stored counters into achievement progress. A table of target values per
 * AchievementType divides each counter to give a 0–1 fraction. That fraction goes into the
 * matching Achievement_Entry of an owned Achievement_Viewer and is also sent to Game1.GameCenter
 * scaled to 0–100. SetupAchievementViewerPage sets up the viewer and then runs the conversion,
 * while Update and Draw only forward to the viewer. One shared instance is kept in the static
 * mInstance field, and the constructor fills the target table before any conversion reads it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	class AchievementValidator
	{
		/// <summary>
		/// Target value for each achievement, indexed by the integer value of AchievementType and
		/// filled by SetEntryMaxValue in the constructor. Every progress fraction in this class
		/// divides by one of these slots, so a slot read for progress must hold a nonzero target.
		/// </summary>
		int[] mAchievementMax = new int[33];

		/// <summary>
		/// Owns the entries that every unlock, progress and lookup call in this class goes through;
		/// the table above only supplies the divisors.
		/// </summary>
		Achievement_Viewer mAchievementViewer = new Achievement_Viewer();


		/// <summary>
		/// Shared instance, built when the type is first initialized, so its constructor has
		/// already filled the target table.
		/// </summary>
		public static AchievementValidator mInstance = new AchievementValidator();
		public AchievementValidator ()
		{
			SetEntryMaxValue ();
		}

		public int GetAchievementMaxValue(AchievementType _type ){
			return mAchievementMax [(int)_type];
		}
		/// <summary>
		/// Overrides a target after construction; only conversions and AddValueToAchievementEntry
		/// calls made after this use the new value.
		/// </summary>
		public void SetAchievementMaxValue(AchievementType _type, int _max ){
			mAchievementMax [(int)_type] = _max;
		}

		/// <summary>
		/// Reads the progress the entry's bar already holds; it does not recompute it from the
		/// target table.
		/// </summary>
		public float GetAchievementPercentageToCompletion(AchievementType _type){

			return mAchievementViewer.GetAchievementEntry(_type).GetProgressValue ();
		}

		public void AddValueToAchievementEntry(AchievementType _type, int value ){
			// The incoming value is turned into a fraction of the target before it reaches the
			// bar, e.g. value 15 against a target of 30 passes 0.5.
			int max = mAchievementMax [(int)_type];
			// The float cast keeps the division from being integer division, which would give 0
			// for any value below the target.
			float percent = value / (float)max;
			mAchievementViewer.GetAchievementEntry(_type).AmountAddToProgressBar(percent);
		}
		public void LoadAchievementValueFromPlayer(){

		}

		/// <summary>
		/// The viewer is set up first because the conversion below fetches its entries by type and
		/// writes progress into them.
		/// </summary>
		public void SetupAchievementViewerPage( Player _localPlayer){
			mAchievementViewer.Setup();
			ConvertPlayerStatsToAchievement (_localPlayer);
		}

		/// <summary>
		/// Passes the frame's taps and delta time to the viewer and returns the viewer's result
		/// unchanged to the caller.
		/// </summary>
		public bool Update(float _deltaTime , Vector2[] _multiTouchTapArray, SpriteFont _gameFont, Player localplayer)
		{
			return mAchievementViewer.UpdateAchievementViwer (_deltaTime, _multiTouchTapArray, _gameFont , localplayer);
		}

		public void Draw(SpriteBatch _pointSpriteBatch,SpriteBatch _pointSpriteBatchTopLayer , Texture2D _HUDSheet, Texture2D _spriteSheet, SpriteFont _gameFont)
		{
			mAchievementViewer.DrawAchievementViewer (_pointSpriteBatch , _pointSpriteBatchTopLayer, _gameFont , _HUDSheet, _spriteSheet );
		}

		/// <summary>
		/// Targets for all 33 slots of the table. In ConvertPlayerStatsToAchievement, the trailing
		/// integer passed with each SubmitAchievement call runs from 0 to 32 in the same order as
		/// these assignments.
		/// </summary>
		public void SetEntryMaxValue(){
			mAchievementMax [(int)AchievementType.Level_AnyHeroToLevel1 ] = 1;
			mAchievementMax [(int)AchievementType.Level_AnyHeroToLevel10 ] = 10;
			mAchievementMax [(int)AchievementType.Level_AnyHeroToLevel30 ] = 30;
			mAchievementMax [(int)AchievementType.Level_AnyHeroToLevel50 ] = 50;
			mAchievementMax [(int)AchievementType.Capture_your1stmonster] = 1;
			mAchievementMax [(int)AchievementType.Capture_30monsters] = 30;
			mAchievementMax [(int)AchievementType.Capture_100monsters] = 100;
			mAchievementMax [(int)AchievementType.Capture_20UniqueMonsters] = 20;
			mAchievementMax [(int)AchievementType.Capture_40UniqueMonsters] = 40;
			mAchievementMax [(int)AchievementType.Capture_100UniqueMonsters] = 100;
			mAchievementMax [(int)AchievementType.Release_1Monster] = 1;
			mAchievementMax [(int)AchievementType.Build_your1stDice ] = 1;
			mAchievementMax [(int)AchievementType.Build_10Dice ] = 10;
			mAchievementMax [(int)AchievementType.Build_50Dice ] = 50;
			mAchievementMax [(int)AchievementType.Unlock_Wizard ] = 1;
			mAchievementMax [(int)AchievementType.Unlock_Ninja ] = 1;
			mAchievementMax [(int)AchievementType.Unlock_Hunter ] = 1;
			mAchievementMax [(int)AchievementType.ObtainItem_AttackAPull ] = 1;
			mAchievementMax [(int)AchievementType.Smash_1Dice ] = 1;

			mAchievementMax [(int)AchievementType.Smash_10Dice ] = 10;
			mAchievementMax [(int)AchievementType.Build_15CaptureDiceToWizard ] = 15;
			mAchievementMax [(int)AchievementType.Build_50CaptureDiceToWizard ] = 50;
			mAchievementMax [(int)AchievementType.Complete_50Quests ] = 50;
			mAchievementMax [(int)AchievementType.Kill_200Monsters ] = 200;
			mAchievementMax [(int)AchievementType.Capture_HeartBeaterMonster ] = 1;
			mAchievementMax [(int)AchievementType.Roll_2000DiceDamage ] = 2000;
			mAchievementMax [(int)AchievementType.Train_MonsterTolvl30 ] = 30;
			mAchievementMax [(int)AchievementType.Defeat_1inPVP ] = 1;
			mAchievementMax [(int)AchievementType.Defeat_10inPVP ] = 10;
			mAchievementMax [(int)AchievementType.Defeat_50inPVP ] = 50;
			mAchievementMax [(int)AchievementType.Defeat_100inPVP ] = 100;
			mAchievementMax [(int)AchievementType.Defeat_500inPVP ] = 500;
			mAchievementMax [(int)AchievementType.Steal_500TrophyDice ] = 500;
		}
		/// <summary>
		/// Rebuilds every achievement from the player's counters in one pass. Tiered groups are
		/// nested: a higher tier is only checked once the tier below is reached. Only the first
		/// tier not reached gets partial progress. Tiers above it are not touched by this call.
		/// </summary>
		public void ConvertPlayerStatsToAchievement( Player _localPlayer )
		{

			// The platform achievements are reset before anything is submitted, so every
			// submission below lands after the reset.
			Game1.GameCenter.ResetAchievements ( _localPlayer );

			Achievement_Entry entry = null;
			int max = 0;
			int maxLevelHero=0;
			#region Unlock Heroes
			// One pass over all heroes does two jobs: it records the highest hero level for the
			// level chain, and it unlocks the hero-unlock achievements for each unlocked hero of
			// the three listed types.
			for (int i = 0, heroOffset = _localPlayer.heroes.Length; i < heroOffset; i++) {
				if( maxLevelHero < _localPlayer.heroes[i].battledata.CurrentXPLevel ){
					maxLevelHero = _localPlayer.heroes[i].battledata.CurrentXPLevel;
				}
				if (_localPlayer.heroes[i].IsUnlocked) {
					if (_localPlayer.heroes [i].herotype == HeroType.Wizard) {
						Achievement_Entry entry1  = mAchievementViewer.GetAchievementEntry(AchievementType.Unlock_Wizard);
						entry1.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.unlockwizard", 100.0f, _localPlayer, 14);
					} else if (_localPlayer.heroes [i].herotype == HeroType.Ninja) {
						Achievement_Entry entry1  = mAchievementViewer.GetAchievementEntry(AchievementType.Unlock_Ninja);
						entry1.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.unlockninja", 100.0f, _localPlayer, 15);
					} else if (_localPlayer.heroes [i].herotype == HeroType.Hunter) {
						Achievement_Entry entry1  = mAchievementViewer.GetAchievementEntry(AchievementType.Unlock_Hunter);
						entry1.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.unlockhunter", 100.0f, _localPlayer, 16);
					}
				}
			}
			#endregion

			
			// The level chain runs only when some hero is at least level 1; at level 0 none of the
			// four level achievements is touched. Example with a best hero at level 25: levels 1
			// and 10 unlock, level 30 gets 25/30 ≈ 0.833, submitted as about 83.3, and level 50 is
			// left alone.
			if (maxLevelHero >= 1) {
				#region Hero level 1
				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Level_AnyHeroToLevel1);
				entry.SetAchievementToUnlocked();
				Game1.GameCenter.SubmitAchievement("com.aldezo.tinydicedungeon.heroreachlevelone", 100.0f, _localPlayer, 0);

				#endregion
				#region Hero level 10
				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Level_AnyHeroToLevel10);
				// max is reloaded before each tier so that the partial-progress branch of that
				// tier divides by its own target.
				max = mAchievementMax[(int)AchievementType.Level_AnyHeroToLevel10];
				if (maxLevelHero >= max) {
					entry.SetAchievementToUnlocked ();
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.heroreachlevelten", 100.0f, _localPlayer, 1);
					#endregion
					#region Hero level 30
					entry = mAchievementViewer.GetAchievementEntry (AchievementType.Level_AnyHeroToLevel30);
					max = mAchievementMax [(int)AchievementType.Level_AnyHeroToLevel30];
					if (maxLevelHero >= max) {
						entry.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.heroreachlevelthirty", 100.0f, _localPlayer, 2);
						#endregion
						#region Hero level 50
						entry = mAchievementViewer.GetAchievementEntry (AchievementType.Level_AnyHeroToLevel50);
						max = mAchievementMax [(int)AchievementType.Level_AnyHeroToLevel50];
						if (maxLevelHero >= max) {
							entry.SetAchievementToUnlocked ();
							Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.heroreachlevelfifty", 100.0f, _localPlayer, 3);
						} else {
							float percent = maxLevelHero / (float)max;
							entry.AmountAddToProgressBar (percent);
							Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.heroreachlevelfifty", percent * 100.0f, _localPlayer, 3);
						}
					} else {
						float percent = maxLevelHero / (float)max;
						entry.AmountAddToProgressBar (percent);
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.heroreachlevelthirty", percent * 100.0f, _localPlayer, 2);
					}
				} else {
					// Reached only when the best hero is between level 1 and 9. For example, level
					// 7 gives 7/10 = 0.7 on the bar and 70 to the platform.
					float percent = maxLevelHero / (float)max;
					entry.AmountAddToProgressBar (percent);
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.heroreachlevelten", percent * 100.0f, _localPlayer, 1);
				}
				#endregion
			}

			// The all-time capture chain is gated on at least one capture; with zero captures, no
			// capture-count achievement is updated at all.
			if (Player .MonstersCaught_AllTimeCount >= 1) {
				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Capture_your1stmonster);
				entry.SetAchievementToUnlocked();
				Game1.GameCenter.SubmitAchievement("com.aldezo.tinydicedungeon.captureonemonster", 100.0f, _localPlayer, 4);
				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Capture_30monsters);
				max = mAchievementMax [(int)AchievementType.Capture_30monsters];
				// Example with 45 captures: the first and 30-capture tiers unlock, and the
				// 100-capture tier gets 45/100 = 0.45, submitted as 45.
				if (Player .MonstersCaught_AllTimeCount >= max) {
					entry.SetAchievementToUnlocked ();
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.capturethirtymonsters", 100.0f, _localPlayer, 5);

					entry = mAchievementViewer.GetAchievementEntry (AchievementType.Capture_100monsters);
					max = mAchievementMax [(int)AchievementType.Capture_100monsters];
					if (Player .MonstersCaught_AllTimeCount >= max) {
						entry.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.captureonehundredmonsters", 100.0f, _localPlayer, 6);
					} else {
						float percent = Player .MonstersCaught_AllTimeCount / (float)max;
						entry.AmountAddToProgressBar (percent);
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.captureonehundredmonsters", percent * 100.0f, _localPlayer, 6);
					}

				} else {
					float percent = Player.MonstersCaught_AllTimeCount / (float)max;
					entry.AmountAddToProgressBar (percent);
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.capturethirtymonsters", percent * 100.0f, _localPlayer, 5);
				}
			}
			// Unlike the capture-count chain, the unique-capture chain has no outer gate. With
			// zero unique monsters, the 20-monster tier still receives 0/20 = 0 progress and a 0
			// submission.
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Capture_20UniqueMonsters);
			max = mAchievementMax [(int)AchievementType.Capture_20UniqueMonsters];
			if (Player.UniqueMonstersCaught >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.capturetwentyuniquemonsters", 100.0f, _localPlayer, 7);

				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Capture_40UniqueMonsters);
				max = mAchievementMax[(int)AchievementType.Capture_40UniqueMonsters];
				if (Player.UniqueMonstersCaught >= max) {
					entry.SetAchievementToUnlocked ();
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.capturefortyuniquemonsters", 100.0f, _localPlayer, 8);

					entry = mAchievementViewer.GetAchievementEntry (AchievementType.Capture_100UniqueMonsters);
					max = mAchievementMax [(int)AchievementType.Capture_100UniqueMonsters];
					if (Player .UniqueMonstersCaught >= max) {
						entry.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.captureonehundreduniquemonsters", 100.0f, _localPlayer, 9);

					} else {
						float percent = Player .UniqueMonstersCaught / (float)max;
						entry.AmountAddToProgressBar (percent);
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.captureonehundreduniquemonsters", percent * 100.0f, _localPlayer, 9);
					}
				} else {
					float percent = Player .UniqueMonstersCaught / (float)max;
					entry.AmountAddToProgressBar (percent);
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.capturefortyuniquemonsters", percent * 100.0f, _localPlayer, 8);
				}

			} else {
				float percent = Player .UniqueMonstersCaught / (float)max;
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.capturetwentyuniquemonsters", percent * 100.0f, _localPlayer, 7);
			}



			#region Create Monster
			// Single-tier achievement with no partial progress: it unlocks once the released count
			// is above zero and is otherwise left untouched.
			if(Player.StatNumberOfMonstersSetFree_Released>0){ 
				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Release_1Monster);
				entry.SetAchievementToUnlocked();
				Game1.GameCenter.SubmitAchievement("com.aldezo.tinydicedungeon.releaseonemonster", 100.0f, _localPlayer, 10);
			}
			#endregion

			// The build chain is gated on at least one die built. Example with 30 built: tiers 1
			// and 10 unlock, and the last tier gets 30/50 = 0.6, submitted as 60.
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Build_your1stDice);
			max = mAchievementMax[(int)AchievementType.Build_your1stDice];
			if (Player.Stat_AllTimeDiceBuilt >= 1) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildonedice", 100.0f, _localPlayer, 11);

				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Build_10Dice);
				max=mAchievementMax[(int)AchievementType.Build_10Dice];
				if (Player .Stat_AllTimeDiceBuilt >= max) {
					entry.SetAchievementToUnlocked ();
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildtendice", 100.0f, _localPlayer, 12);
					entry = mAchievementViewer.GetAchievementEntry (AchievementType.Build_50Dice);
					max = mAchievementMax [(int)AchievementType.Build_50Dice];
					if (Player .Stat_AllTimeDiceBuilt >= max) {
						entry.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildtwentydice", 100.0f, _localPlayer, 13);

					} else {
						float percent = Player .Stat_AllTimeDiceBuilt / (float)max;

						entry.AmountAddToProgressBar (percent);
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildtwentydice", percent * 100.0f, _localPlayer, 13);

					}
				} else {
					float percent = Player .Stat_AllTimeDiceBuilt / (float)max;
					entry.AmountAddToProgressBar (percent);
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildtendice", percent * 100.0f, _localPlayer, 12);
				}
			}



			#region Item Collection
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.ObtainItem_AttackAPull);
			max = mAchievementMax [(int)AchievementType.ObtainItem_AttackAPull];
			// One-shot check on a single slot of ItemsCollected_Unassigned; there is no
			// partial-progress branch here.
			if (_localPlayer.ItemsCollected_Unassigned[59] >= 0) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.collectitemattackapull", 100.0f, _localPlayer, 17);

			}

			#endregion

			// At zero smashed dice, neither smash achievement is updated. Only the 10-dice tier
			// can receive partial progress, e.g. 4 smashes gives 0.4.
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Smash_1Dice);
			max = mAchievementMax[(int)AchievementType.Smash_1Dice];
			if (Player.Stat_NumSmashDice >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.smashonedice", 100.0f, _localPlayer, 18);
				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Smash_10Dice);
				max = mAchievementMax[(int)AchievementType.Smash_10Dice];

				if (Player .Stat_NumSmashDice >= max) {
					entry.SetAchievementToUnlocked ();
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.smashtendice", 100.0f, _localPlayer, 19);
				} else {
					float percent = Player .Stat_NumSmashDice / (float)max;
					entry.AmountAddToProgressBar (percent);
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.smashtendice", percent * 100.0f, _localPlayer, 19);
				}
			}
			// Both capture-dice tiers read the hero at index 1 and are checked independently
			// rather than nested. Example with 6 capture dice and that hero unlocked: 6/15 = 0.4
			// here and 6/50 = 0.12 below. While that hero is locked, partial progress stays 0
			// whatever its count.
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Build_15CaptureDiceToWizard);
			max = mAchievementMax [(int)AchievementType.Build_15CaptureDiceToWizard];
			if (_localPlayer.heroes [1].battledata.CaptureDice >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildfifteendiceonhero", 100.0f, _localPlayer, 20);
			} else {
				float percent = 0;
				if (_localPlayer.heroes [1].IsUnlocked) {
					percent = _localPlayer.heroes [1].battledata.CaptureDice / (float)max;
				}
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildfifteendiceonhero", percent * 100.0f, _localPlayer, 20);
			}

			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Build_50CaptureDiceToWizard);
			max = mAchievementMax [(int)AchievementType.Build_50CaptureDiceToWizard];
			if (_localPlayer.heroes [1].battledata.CaptureDice >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildfifteencapturedice", 100.0f, _localPlayer, 21);
			} else {
				float percent = 0;
				if (_localPlayer.heroes [1].IsUnlocked) {
					percent = _localPlayer.heroes [1].battledata.CaptureDice / (float)max;
				}
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.buildfifteencapturedice", percent * 100.0f, _localPlayer, 21);
			}
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Complete_50Quests);
			max = mAchievementMax [(int)AchievementType.Complete_50Quests];
			// Compares the static LevelsPlayed counter with the target, e.g. 20 levels played
			// gives 20/50 = 0.4.
			if (Player.LevelsPlayed >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.completealllevels", 100.0f, _localPlayer, 22);
			} else {
				float percent = Player.LevelsPlayed / (float)max;
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.completealllevels", percent * 100.0f, _localPlayer, 22);
			}

			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Kill_200Monsters);
			max = mAchievementMax [(int)AchievementType.Kill_200Monsters];
			// This check reads a per-instance counter on _localPlayer, while most other counters
			// here are read from static fields on Player.
			if (_localPlayer.Stat_TotalEnemiesKilled >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.killtwohundredmonsters", 100.0f, _localPlayer, 23);
			} else {
				float percent = _localPlayer.Stat_TotalEnemiesKilled / (float)max;
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.killtwohundredmonsters", percent * 100.0f, _localPlayer, 23);
			}
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Capture_HeartBeaterMonster);
			max = mAchievementMax [(int)AchievementType.Capture_HeartBeaterMonster];
			// Unlocks from one slot of MonstersSeenOrCaptured; no partial-progress branch.
			if (_localPlayer.MonstersSeenOrCaptured[38]>=0) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.catchheartbeater", 100.0f, _localPlayer, 24);
			}
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Roll_2000DiceDamage);
			max = mAchievementMax [(int)AchievementType.Roll_2000DiceDamage];
			// Compares the highest single attack value ever recorded with the target, e.g. 1500
			// gives 1500/2000 = 0.75, submitted as 75.
			if (Player.Stat_HighestAttackValue >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.rolltwothousanddamage", 100.0f, _localPlayer, 25);
			} else {
				float percent = Player.Stat_HighestAttackValue / (float)max;
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.rolltwothousanddamage", percent * 100.0f, _localPlayer, 25);
			}
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Train_MonsterTolvl30);
			max = mAchievementMax [(int)AchievementType.Train_MonsterTolvl30];
			// The -1 starting value stays in place if the scan below is skipped or finds no
			// occupied pet slot.
			int highestMonsterLevel = -1;
			// Once the static flag is set, later calls skip the pet scan entirely and take the
			// unlocked branch. This method only ever sets the flag to true.
			if (!Player.AchievementReached_TrainMonsterToLevel30) {
				// The loop runs to Game1.TotalNumberOfHeroes, so heroes must hold at least that
				// many entries. A MonsterID above -1 marks an occupied pet slot.
				for (int i = 0; i < Game1.TotalNumberOfHeroes; i++) {
					if (_localPlayer.heroes [i].IsUnlocked) {
						for (int petId = 0; petId < _localPlayer.heroes [i].PetMonsters.Length; petId++) {
							if (_localPlayer.heroes [i].PetMonsters [petId].MonsterID > -1) {
								if (highestMonsterLevel < _localPlayer.heroes [i].PetMonsters [petId].petmonster.battledata.CurrentXPLevel) {
									highestMonsterLevel = _localPlayer.heroes [i].PetMonsters [petId].petmonster.battledata.CurrentXPLevel;
								}

							}
						}
					}
				}
				// The threshold 30 is written here directly; changing the table value for
				// Train_MonsterTolvl30 changes only the partial-progress divisor, not when the
				// flag latches.
				if( highestMonsterLevel >= 30 ){
					Player.AchievementReached_TrainMonsterToLevel30 = true;
				}
			}

			if ( Player.AchievementReached_TrainMonsterToLevel30) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeontrainmonstertolevelthirty", 100.0f, _localPlayer, 26);
			} else {
				// Example: a best pet at level 12 gives 12/30 = 0.4, submitted as 40.
				float percent = highestMonsterLevel / (float)max;
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeontrainmonstertolevelthirty", percent * 100.0f, _localPlayer, 26);
			}

			// Five nested PvP tiers. Example with 73 wins: the 1, 10 and 50 tiers unlock, the 100
			// tier gets 0.73 (73), and the 500 tier is left alone. With zero wins, no PvP
			// achievement is updated.
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Defeat_1inPVP);
			max = mAchievementMax [(int)AchievementType.Defeat_1inPVP];
			if (Player .Stat_AllTime_MultiplayerGamesWon >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.winonepvp ", 100.0f, _localPlayer, 27);
				entry = mAchievementViewer.GetAchievementEntry (AchievementType.Defeat_10inPVP);
				max=mAchievementMax[(int)AchievementType.Defeat_10inPVP];
				if (Player .Stat_AllTime_MultiplayerGamesWon >= max) {
					entry.SetAchievementToUnlocked ();
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.wintenpvp", 100.0f, _localPlayer, 28);
					entry = mAchievementViewer.GetAchievementEntry (AchievementType.Defeat_50inPVP);
					max = mAchievementMax[(int)AchievementType.Defeat_50inPVP];
					if (Player .Stat_AllTime_MultiplayerGamesWon >= max) {
						entry.SetAchievementToUnlocked ();
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.winfiftypvp", 100.0f, _localPlayer, 29);
						entry = mAchievementViewer.GetAchievementEntry (AchievementType.Defeat_100inPVP);
						max = mAchievementMax [(int)AchievementType.Defeat_100inPVP];
						if (Player .Stat_AllTime_MultiplayerGamesWon >= max) {
							entry.SetAchievementToUnlocked ();
							Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.winonehundredpvp", 100.0f, _localPlayer, 30);
							entry = mAchievementViewer.GetAchievementEntry (AchievementType.Defeat_500inPVP);
							max = mAchievementMax [(int)AchievementType.Defeat_500inPVP];
							if (Player .Stat_AllTime_MultiplayerGamesWon >= max) {
								entry.SetAchievementToUnlocked ();
								Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.winfivehundredpvp", 100.0f, _localPlayer, 31);
							} else {
								float percent = Player .Stat_AllTime_MultiplayerGamesWon / (float)max;
								entry.AmountAddToProgressBar (percent);
								Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.winfivehundredpvp", percent * 100.0f, _localPlayer, 31);

							}
						} else {
							float percent = Player .Stat_AllTime_MultiplayerGamesWon / (float)max;
							entry.AmountAddToProgressBar (percent);
							Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.winonehundredpvp", percent * 100.0f, _localPlayer, 30);

						}
					} else {
						float percent = Player .Stat_AllTime_MultiplayerGamesWon / (float)max;
						entry.AmountAddToProgressBar (percent);
						Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.winfiftypvp", percent * 100.0f, _localPlayer, 29);

					}

				} else {
					float percent = Player .Stat_AllTime_MultiplayerGamesWon / (float)max;
					entry.AmountAddToProgressBar (percent);
					Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.wintenpvp", percent * 100.0f, _localPlayer, 28);
				}
			}
			// Single-tier achievement with partial progress, e.g. 125 stolen trophy dice gives
			// 125/500 = 0.25, submitted as 25.
			entry = mAchievementViewer.GetAchievementEntry (AchievementType.Steal_500TrophyDice);
			max = mAchievementMax [(int)AchievementType.Steal_500TrophyDice];
			if (Player .Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers >= max) {
				entry.SetAchievementToUnlocked ();
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.takefivehundredtrophydice", 100.0f, _localPlayer, 32);
			} else {
				float percent = Player .Stat_AllTime_TotalTrophieDiceStolenFromOpponentPlayers / (float)max;
				entry.AmountAddToProgressBar (percent);
				Game1.GameCenter.SubmitAchievement ("com.aldezo.tinydicedungeon.takefivehundredtrophydice", percent * 100.0f, _localPlayer, 32);
			}
		}
	}
}
