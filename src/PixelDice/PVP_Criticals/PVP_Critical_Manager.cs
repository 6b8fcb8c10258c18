/*
 * Owns the four bonus-objective cards and the match's shared counters: it builds the cards,
 * activates them one by one, routes attack, dice and roll-one events to every card, and counts
 * each hit as pending. The counters and the card array are static and read by the cards and the
 * results screen, so SetUpCriticals must run before any other call. A shuffle-button press only
 * switches the game round state; the shuffle itself runs later through WaitingToPerformShuffle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Criticals
{
	internal class PVP_Critical_Manager
	{
		public PVP_Critical_Manager ()
		{
		}

		internal static int CriticalTarget;
		/// <summary>
		/// Raised by ObjectiveHit; Critical.ResetOnRollAOne lowers it when it revokes an
		/// achievement.
		/// </summary>
		internal static int NewCriticalsAchieved_WaitingToBeSHown;
		internal static int CritcalsEarned;
		/// <summary>
		/// False until BeginCiticals_CycleAllonToSCreenAFterDungeonIntroSetUp, so no card is
		/// activated and no pending shuffle runs before then.
		/// </summary>
		private bool CritsicalsAreNoLOngerLockedOffScreen;

		internal static bool MonsterCaptuedForCritical;

		internal static Critical[] criticals;

		internal static PVP_Criticals_ShuffleButton shufflebutton;

		/// <summary>
		/// Time since the last card was activated and how many are active; UpdateCriticals
		/// activates one card every 0.05 seconds in index order.
		/// </summary>
		private float CriticalBirthTimer;
		private int CriticalBirthCount;

		public void SetUpCriticals ()
		{
			CritsicalsAreNoLOngerLockedOffScreen = false;
			CriticalBirthCount = 0;
			CriticalBirthTimer = 0;

			WaitingToPerformShuffle = false;
			NewCriticalsAchieved_WaitingToBeSHown = 0;
			CritcalsEarned = 0;
			CriticalTarget = 6;
			if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle == true) {
				// Example: RevengeCounter 2 gives 6 + 3 = 9; from RevengeCounter 8 on, the cap of
				// 15 applies.
				CriticalTarget += PixelDice.PVP_Mode.PVPBattleRecord_Manager.RevengeCounter + 1;
				if (CriticalTarget >= 15)
					CriticalTarget = 15;
			}
			criticals = new Critical [4];

			for (int i = 0; i < criticals.Length; i++) {
				// Each card gets the array still being filled so it can avoid objectives drawn by
				// earlier cards.
				criticals [i] = new Critical (i, criticals);
			}
			shufflebutton = new PVP_Criticals_ShuffleButton ();
		}

		public void BeginCiticals_CycleAllonToSCreenAFterDungeonIntroSetUp ()
		{	
			CritsicalsAreNoLOngerLockedOffScreen = true;
			shufflebutton.ActivateButton ();
		}

		internal static bool WaitingToPerformShuffle;

		public void UpdateCriticals (float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			if (CritsicalsAreNoLOngerLockedOffScreen) {

				// A shuffle requested elsewhere is performed here once, on the first update after
				// the cards are unlocked.
				if (WaitingToPerformShuffle == true) {
					SHuffleCriticalsAfterPurchase ();
					WaitingToPerformShuffle = false;
				}

				if (CriticalBirthCount < criticals.Length) {
					CriticalBirthTimer += DeltaTime;
					if (CriticalBirthTimer > 0.05f) {
						criticals [CriticalBirthCount].bActive = true;
						CriticalBirthCount++;
						CriticalBirthTimer = 0;
					}
				}
			}

			bool CriticalHit = false;
			// Every card updates each frame, active or not, so cards that have slid off can
			// receive new objectives.
			for (int i = 0; i < criticals.Length; i++) {
				CriticalHit = criticals [i].UpdateCritical (MultiTouchTapArray, DeltaTime, criticals);
			}
			bool ShuffleButtonPressed = shufflebutton.UpdateShuffleButton (MultiTouchTapArray, DeltaTime);
			// Saves the current round state and switches to the purchase set-up state; presses are
			// ignored once all objectives are complete.
			if (ShuffleButtonPressed && Critical.AllObjectivesComplete == false) {
				Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);
				SHufflePurchasePopUpButton.originalgameroundstate = Game1.gameroundstate;
				Game1.gameroundstate = GameRoundState.ActivateShuffle_PurchaseSetUp;
			}
			// Runs every frame once complete; DeactivateButton itself avoids restarting its slide.
			if (Critical.AllObjectivesComplete == true)
				shufflebutton.DeactivateButton ();
		}

		/// <summary>
		/// Stops granting attack objectives once earned plus pending reaches CriticalTarget,
		/// checked before each card so a hit earlier in the loop can block later cards. Example:
		/// target 6 with 4 earned and 1 pending allows one more hit.
		/// </summary>
		public void CheckCritical (int CurrentAttackValue, int CurrentPoisonAttackValue, int CurrentHealthBonusValue)
		{
			for (int i = 0; i < criticals.Length; i++) {
				if (CritcalsEarned + NewCriticalsAchieved_WaitingToBeSHown < CriticalTarget)
					if (criticals [i].CheckObjectiveMetOnATtack (CurrentAttackValue, CurrentPoisonAttackValue, CurrentHealthBonusValue) == true) {
						ObjectiveHit (i);
					}
			}
		}
		/// <summary>
		/// Unlike attacks, dice objectives are not capped by CriticalTarget.
		/// </summary>
		public void CheckSpecificDiceRolls (int RollResult)
		{
			for (int i = 0; i < criticals.Length; i++) {

				if (criticals [i].CheckSpecificDiceRolls (RollResult) == true)
					ObjectiveHit (i);
				
			}

		}

		/// <summary>
		/// Grants at most one roll-one objective per call, then every card reverts its dice
		/// progress since the last attack check; returns whether a roll-one objective was met.
		/// </summary>
		public bool CheckRollOne ()
		{
			bool RollOneMadeCriticalActive = false;
			for (int i = 0; i < criticals.Length; i++) {
				if (RollOneMadeCriticalActive == false) {
					bool CriticalHitFromOne = criticals [i].CheckObjectiveMetOnRollAOne ();
					if (CriticalHitFromOne == true) {
						RollOneMadeCriticalActive = true;
						ObjectiveHit (i);
					}
				}
			}
			for (int i = 0; i < criticals.Length; i++) {
				criticals [i].ResetOnRollAOne ();
			}

			return RollOneMadeCriticalActive;
		}

		public bool CheckDoubles (DicePointsType dicebonustype)
		{
			bool FoundObjective = false;
			for (int i = 0; i < criticals.Length; i++) {
				if (criticals [i].CheckDoubles (dicebonustype) == true) {
					FoundObjective = true;
					ObjectiveHit (i);
				}
			}
			return FoundObjective;
		}

		public void ObjectiveHit (int IndexOfHitObjctive)
		{
			NewCriticalsAchieved_WaitingToBeSHown++;
		}

		/// <summary>
		/// Unfinished cards slide off first, then every achieved card is recycled.
		/// </summary>
		public void DeactivateAllCriticals ()
		{
			for (int i = 0; i < criticals.Length; i++) {
				criticals [i].KillCriticalBecauseCOmpleteObjectives ();
			}
			Critical.AllObjectivesComplete = true;
			RecycleCriticals (true);
		}

		/// <summary>
		/// Counts the shuffle in the metrics and sends every unachieved card off to be redrawn;
		/// achieved cards keep their state.
		/// </summary>
		public void SHuffleCriticalsAfterPurchase ()
		{
			AttackPowerCalculator.metrics_shufflesused++;
			for (int i = 0; i < criticals.Length; i++) {
				if (!criticals [i].ObjectiveAchieved) {
					criticals [i].Shuffle (i);
				}
			}
		}

		/// <summary>
		/// With RecycleAll false, only the first eligible card in index order is recycled per call.
		/// </summary>
		public void RecycleCriticals (bool RecycleAll)
		{
			//we ne to call the recycle function, which will return true if it was actually valid and a critical was recycled
			bool RecycledCriticalThisUpdate = false;
			if (RecycleAll) {
				for (int i = 0; i < criticals.Length; i++) {
					criticals [i].recycle ();
				}
			} else {
				for (int i = 0; i < criticals.Length; i++) {
					if (!RecycledCriticalThisUpdate) {
						RecycledCriticalThisUpdate = criticals [i].recycle ();
					}
				}
			}
		}

		public void DrawCriticals (SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
		{
			for (int i = 0; i < criticals.Length; i++) {
				criticals [i].DrawCritical (pointspritebatch, HUDSheet, GameFont);
			}

			shufflebutton.DrawShuffleButton (pointspritebatch, HUDSheet);

			// Remaining objectives, clamped at 0 and shown green once the target is met.
			int CriticalDisplay = CriticalTarget - CritcalsEarned;
			Color CountColour = Color.White;
				
			if (CriticalDisplay <= 0) {
				CriticalDisplay = 0;
				CountColour = new Color (0.2f, 0.6f, 0.2f);
			}

			TextFunctions.DrawJustifiedText (SEngine.Localization.Localization.GetText (1842)/*abcd"Obsessions Left"*/, 3f, new Vector2 (955f, 510), CountColour, 1f, GameFont, pointspritebatch, true, true);
			TextFunctions.DrawJustifiedText ("" + CriticalDisplay, 4f, new Vector2 (955f, 550), CountColour, 1f, GameFont, pointspritebatch, true, true);
		}
	}
}
