/*
 * Works out how many trophy dice each side puts at risk in a PvP battle and writes the results
 * into static fields on PVP_GameManager. SetUpDiceStakes drives one full pass. SetUnprotectedDice
 * first fills the unfrozen counts and the raw copies that later steps use as caps. The stakes are
 * then halved from the totals, padded or reduced for low-level players, floored at two, limited,
 * adjusted for a revenge battle, and finally checked against the player's dice.
 * PVP_BonusDIceStakeIfOpponentTooLow holds dice counted on the opponent's side beyond its
 * vulnerable count, so most caps use the sum of the two. Each step reads what the earlier ones
 * wrote, so their order matters.
 */
namespace PixelDice.PVP_Mode.PVPReults
{
	internal class PVP_Calculator
	{
		/// <summary>
		/// Recomputes every stake from scratch. The bonus is reset first because the later steps
		/// either assign it or add to it.
		/// </summary>
		internal static void SetUpDiceStakes()
		{
			PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 0;
			// Must run before the stake calls below: it syncs Player.TrophyDiceCount from the
			// sign-in data and fills the raw unfrozen counts that the later caps use.
			SetUnprotectedDice();
			int damagelimotblockeddueoonlowvalues;
			PixelDice.PVP_GameManager.PlayerVulnerableDice = GatDiceStakeAtFromOriginalValues(PixelDice.Player.TrophyDiceCount, PixelDice.PVP_GameManager.PlayerVulnerableDice, out damagelimotblockeddueoonlowvalues);
			PixelDice.PVP_GameManager.OponentVulnerableDice = GatDiceStakeAtFromOriginalValues(PixelDice.PVP_GameManager.OpponentDataDice.TrophyDice, PixelDice.PVP_GameManager.OponentVulnerableDice, out damagelimotblockeddueoonlowvalues);
			// The second call overwrites the out variable, so the stored count is the opponent's
			// removed dice only.
			PixelDice.PVP_GameManager.PVP_OponentManager_DiceWinBlockedDueToFrozenDice = damagelimotblockeddueoonlowvalues;
			SetUpPlayerGuaranteeDceWinsForLowLevelPlayer();
			SetUpOpponentProtectionForLowLevelPlayers();
			SetIpPlayerProtactionForLocalLossesIfLowLevel();
			// Floors the opponent side at two dice in total. Example: 1 unfrozen die left gives a
			// vulnerable count of 1 and a bonus of 1. This assigns the bonus, so it replaces any
			// bonus set by the low-level steps.
			if ((PixelDice.PVP_GameManager.OponentVulnerableDice + PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) < 2)
			{
				PixelDice.PVP_GameManager.OponentVulnerableDice = System.Math.Min(2, PixelDice.PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue);
				if (PixelDice.PVP_GameManager.OponentVulnerableDice < 2)
				{
					PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = (2 - PixelDice.PVP_GameManager.OponentVulnerableDice);
				}
			}
			PixelDice.PVP_Mode.PVP_OpponentShield.CheckShieldActiveOnOpponent();
			// The loss limit runs after the opponent side is final, because it caps the player's
			// stake at a share of that side.
			SetLocalLossLimites();
			SetLocalMaxLimits();
			if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
			{
				SetUpRevengeDiceStakes();
			}
			SecondaryLossCheck();
			return;
		}

		/// <summary>
		/// Used after a local win. If fewer criticals were earned than the target, the opponent
		/// loses exactly one die: it comes from the bonus when a shield is active and from the
		/// vulnerable count otherwise. Both counts are then clamped to be non-negative.
		/// </summary>
		internal static void SetValuesForAfterLocalWinWithoutBreakingLocks()
		{
			if (PixelDice.PVP_Criticals.PVP_Critical_Manager.CritcalsEarned < PixelDice.PVP_Criticals.PVP_Critical_Manager.CriticalTarget)
			{
				if (PixelDice.PVP_GameManager.OppoenentShieldActive)
				{
					PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 1;
					PixelDice.PVP_GameManager.OponentVulnerableDice = 0;
				}
				else
				{
					PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 0;
					PixelDice.PVP_GameManager.OponentVulnerableDice = 1;
				}
			}
			if (PixelDice.PVP_GameManager.OponentVulnerableDice < 0)
			{
				PixelDice.PVP_GameManager.OponentVulnerableDice = 0;
			}
			if (PixelDice.PVP_GameManager.PlayerVulnerableDice < 0)
			{
				PixelDice.PVP_GameManager.PlayerVulnerableDice = 0;
			}
			return;
		}

		/// <summary>
		/// Copies the stored battle record into PVPBattleRecord_Manager. SetUpRevengeDiceStakes
		/// later reads the stolen count from there.
		/// </summary>
		internal static void InitializeRevengeBattle(PixelDice.TableEntry_BattleResults tableentry)
		{
			PixelDice.PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceLocalPlayerThinksAreStolen = tableentry.MasterPvPBattleRecord.TrophyDiceRemovedFromLocalPlayer;
			PixelDice.PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole = tableentry.MasterPvPBattleRecord.trophyDiceStolen;
			PixelDice.PVP_Mode.PVPBattleRecord_Manager.RevengeCounter = tableentry.MasterPvPBattleRecord.revengeCount;
			return;
		}

		/// <summary>
		/// Sets the opponent stake to the stolen count plus 20% (at least 2), limited by the
		/// opponent's raw unfrozen dice. Any shortfall becomes insurance and bonus. Example: 30
		/// stolen gives a target of 30 + max(2, 6) = 36. With 50 dice left, the stake is 36 and the
		/// insurance 0. With 20 left, the stake is 20 and the insurance and bonus are both 16.
		/// </summary>
		internal static void SetUpRevengeDiceStakes()
		{
			PixelDice.PVP_GameManager.InsuranceDogDiceCountForRevengeBattle = 0;
			int stakeBeforeRevenge = PixelDice.PVP_GameManager.OponentVulnerableDice;
			if (PixelDice.PVP_GameManager.OponentVulnerableDice < PixelDice.PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole)
			{
				PixelDice.PVP_GameManager.OponentVulnerableDice = System.Math.Min(PixelDice.PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole, PixelDice.PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue);
			}
			// The drawing value first holds the stake raised toward the stolen count. It is later
			// turned into target minus that stake. Example: 30 stolen and 50 left gives 36 - 30 =
			// 6 extra dice shown.
			PixelDice.PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly = PixelDice.PVP_GameManager.OponentVulnerableDice;
			int revengeTarget = PixelDice.PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole + System.Math.Max(2, (int) (PixelDice.PVP_Mode.PVPBattleRecord_Manager.NumberOfTrophyDiceRemotePlayerActuallyStole * 0.2f));
			if (revengeTarget < PixelDice.PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue)
			{
				PixelDice.PVP_GameManager.OponentVulnerableDice = revengeTarget;
			}
			else
			{
				PixelDice.PVP_GameManager.OponentVulnerableDice = PixelDice.PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue;
			}
			PixelDice.PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly = revengeTarget - PixelDice.PVP_GameManager.NumberOfExtraDiceEarnedFromRevenge_ValueForDrawingOnly;
			PixelDice.PVP_GameManager.InsuranceDogDiceCountForRevengeBattle = revengeTarget - PixelDice.PVP_GameManager.OponentVulnerableDice;
			PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = PixelDice.PVP_GameManager.InsuranceDogDiceCountForRevengeBattle;
			// Insurance cannot go below zero here, since the vulnerable count is capped at revengeTarget,
			// but the clamp keeps it that way if that changes.
			PixelDice.PVP_GameManager.InsuranceDogDiceCountForRevengeBattle = System.Math.Max(0, PixelDice.PVP_GameManager.InsuranceDogDiceCountForRevengeBattle);
			PixelDice.PVP_GameManager.InsuranceDogBlockedDueToHigherDiceValue = 0;
			// Players holding more than 500 trophy dice never see the opponent stake fall below
			// its value from before the revenge step.
			if (PixelDice.Player.TrophyDiceCount > 500)
			{
				if (PixelDice.PVP_GameManager.OponentVulnerableDice < stakeBeforeRevenge)
				{
					PixelDice.PVP_GameManager.OponentVulnerableDice = stakeBeforeRevenge;
				}
			}
			return;
		}

		/// <summary>
		/// Only clears the revenge bonus field; the result is always 0.
		/// </summary>
		internal static int GetRevengeBattleValuesForWin()
		{
			PixelDice.PVP_GameManager.PlayerVulnerableBonusDiceForEnemy_ForRevenge = 0;
			return 0;
		}

		/// <summary>
		/// The unfrozen dice are trophy dice minus newly frozen dice, clamped at 0. The player side
		/// reads the sign-in data and the opponent side reads OpponentDataDice.
		/// </summary>
		internal static void SetUnprotectedDice()
		{
			PixelDice.PVP_GameManager.OponentVulnerableDice = PixelDice.PVP_GameManager.OpponentDataDice.TrophyDice - PixelDice.PVP_GameManager.OpponentNewFrozenDice;
			PixelDice.PVP_GameManager.PlayerVulnerableDice = PixelDice.SignInController.PlayerDiceData.TrophyDice - PixelDice.PVP_GameManager.PlayerNewFrozenDice;
			PixelDice.PVP_GameManager.OponentVulnerableDice = System.Math.Max(PixelDice.PVP_GameManager.OponentVulnerableDice, 0);
			PixelDice.PVP_GameManager.PlayerVulnerableDice = System.Math.Max(PixelDice.PVP_GameManager.PlayerVulnerableDice, 0);
			PixelDice.PVP_GameManager.PlayerDiceLeftAfterFrozenUnfilteredRawValue = PixelDice.PVP_GameManager.PlayerVulnerableDice;
			PixelDice.PVP_GameManager.PVP_OponentDiceLeftAfterFrozenUnfilteredRawValue = PixelDice.PVP_GameManager.OponentVulnerableDice;
			PixelDice.Player.TrophyDiceCount = PixelDice.SignInController.PlayerDiceData.TrophyDice;
			return;
		}

		/// <summary>
		/// Pads a weak opponent's stake for a low-level player by assigning the bonus. Under 50
		/// trophies tops the side up to 10: a stake of 3 gives a bonus of 7. From 50 to 99 trophies
		/// tops it up to 5, but only when the stake is below 5.
		/// </summary>
		private static void SetUpPlayerGuaranteeDceWinsForLowLevelPlayer()
		{
			if (PixelDice.PVP_GameManager.OponentVulnerableDice < 10)
			{
				if (PixelDice.Player.TrophyDiceCount < 50)
				{
					PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = (10 - PixelDice.PVP_GameManager.OponentVulnerableDice);
				}
				else
				{
					if ((PixelDice.PVP_GameManager.OponentVulnerableDice < 5) && (PixelDice.Player.TrophyDiceCount < 100))
					{
						PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = (5 - PixelDice.PVP_GameManager.OponentVulnerableDice);
					}
				}
			}
			return;
		}

		/// <summary>
		/// Outside a revenge battle, the player's stake is capped at half the opponent side,
		/// truncated. Example: 3 + 0 gives a cap of 1. If the cap truncates to 0 while the player
		/// had a stake, 1 die stays at risk. A revenge battle returns at once, and
		/// SecondaryLossCheck still caps the stake later.
		/// </summary>
		private static void SetLocalLossLimites()
		{
			float stakeShare = 0.5f;
			if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
			{
				stakeShare = 0.75f;
				return;
			}
			else
			{
				if (PixelDice.PVP_GameManager.PlayerVulnerableDice > (int) ((PixelDice.PVP_GameManager.OponentVulnerableDice + PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) * stakeShare))
				{
					bool hadStake = PixelDice.PVP_GameManager.PlayerVulnerableDice > 0;
					PixelDice.PVP_GameManager.PlayerVulnerableDice = (int) ((PixelDice.PVP_GameManager.OponentVulnerableDice + PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) * stakeShare);
					if ((PixelDice.PVP_GameManager.PlayerVulnerableDice == 0) & hadStake)
					{
						PixelDice.PVP_GameManager.PlayerVulnerableDice = 1;
					}
				}
			}
			// The player can never risk more than their raw unfrozen dice.
			if (PixelDice.PVP_GameManager.PlayerVulnerableDice > PixelDice.PVP_GameManager.PlayerDiceLeftAfterFrozenUnfilteredRawValue)
			{
				PixelDice.PVP_GameManager.PlayerVulnerableDice = PixelDice.PVP_GameManager.PlayerDiceLeftAfterFrozenUnfilteredRawValue;
			}
			return;
		}

		/// <summary>
		/// The final caps: the player's stake is limited to the opponent's stake, bonus and revenge
		/// insurance combined, and to the player's total trophy dice.
		/// </summary>
		private static void SecondaryLossCheck()
		{
			if (PixelDice.PVP_GameManager.PlayerVulnerableDice > ((PixelDice.PVP_GameManager.OponentVulnerableDice + PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) + PixelDice.PVP_GameManager.InsuranceDogDiceCountForRevengeBattle))
			{
				PixelDice.PVP_GameManager.PlayerVulnerableDice = (PixelDice.PVP_GameManager.OponentVulnerableDice + PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) + PixelDice.PVP_GameManager.InsuranceDogDiceCountForRevengeBattle;
			}
			if (PixelDice.PVP_GameManager.PlayerVulnerableDice > PixelDice.Player.TrophyDiceCount)
			{
				PixelDice.PVP_GameManager.PlayerVulnerableDice = PixelDice.Player.TrophyDiceCount;
			}
			return;
		}

		/// <summary>
		/// Holds the opponent's vulnerable count, and its sum with the bonus, to at most 400.
		/// </summary>
		private static void SetLocalMaxLimits()
		{
			if (PixelDice.PVP_GameManager.OponentVulnerableDice > 400)
			{
				PixelDice.PVP_GameManager.OponentVulnerableDice = 400;
			}
			if ((PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow + PixelDice.PVP_GameManager.OponentVulnerableDice) > 400)
			{
				PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow = 400 - PixelDice.PVP_GameManager.OponentVulnerableDice;
			}
			return;
		}

		/// <summary>
		/// For an opponent under 50 trophies with more than 3 dice at stake, 2 dice move from the
		/// vulnerable count to the bonus, so the side's total stays the same. Example: 8 becomes 6
		/// plus 2.
		/// </summary>
		private static void SetUpOpponentProtectionForLowLevelPlayers()
		{
			if (PixelDice.PVP_GameManager.OpponentDataDice.TrophyDice < 50)
			{
				if (PixelDice.PVP_GameManager.OponentVulnerableDice <= 3)
				{
					return;
				}
				PixelDice.PVP_GameManager.OponentVulnerableDice -= 2;
				PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow += 2;
			}
			else
			{
				if (PixelDice.PVP_GameManager.OpponentDataDice.TrophyDice < 25)
				{
					if (PixelDice.PVP_GameManager.OponentVulnerableDice <= 5)
					{
						PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow += PixelDice.PVP_GameManager.OponentVulnerableDice;
						PixelDice.PVP_GameManager.OponentVulnerableDice = 0;
					}
					else
					{
						PixelDice.PVP_GameManager.OponentVulnerableDice -= 5;
						PixelDice.PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow += 5;
					}
				}
			}
			return;
		}

		/// <summary>
		/// Caps the player's stake by trophy band: 1 to 9 trophies gives a cap of 1, 10 to 24 gives
		/// 2, and 25 to 99 gives 5. Players with 0 trophies or 100 and more are left unchanged.
		/// </summary>
		private static void SetIpPlayerProtactionForLocalLossesIfLowLevel()
		{
			if ((PixelDice.Player.TrophyDiceCount < 10) && (PixelDice.Player.TrophyDiceCount > 0))
			{
				if (PixelDice.PVP_GameManager.PlayerVulnerableDice <= 1)
				{
					return;
				}
				PixelDice.PVP_GameManager.PlayerVulnerableDice = 1;
			}
			else
			{
				if ((PixelDice.Player.TrophyDiceCount < 25) && (PixelDice.Player.TrophyDiceCount > 0))
				{
					if (PixelDice.PVP_GameManager.PlayerVulnerableDice <= 2)
					{
						return;
					}
					PixelDice.PVP_GameManager.PlayerVulnerableDice = 2;
				}
				else
				{
					if ((PixelDice.Player.TrophyDiceCount >= 100) || (PixelDice.Player.TrophyDiceCount <= 0))
					{
						return;
					}
					if (PixelDice.PVP_GameManager.PlayerVulnerableDice <= 5)
					{
						return;
					}
					PixelDice.PVP_GameManager.PlayerVulnerableDice = 5;
				}
			}
			return;
		}

		/// <summary>
		/// The stake is half the dice above the frozen baseline, limited to the unfrozen dice, and
		/// any excess is reported through the out parameter. Example: 100 total with a baseline of
		/// 40 gives 30; with 20 unfrozen, the stake is 20 and 10 are reported removed.
		/// </summary>
		private static int GatDiceStakeAtFromOriginalValues(int OriginalTotalDice, int UnfrozenDice, out int NumberOfDiceRemovedDueToFrozen)
		{
			NumberOfDiceRemovedDueToFrozen = 0;
			int diceAboveBaseline = OriginalTotalDice - GameBalancing_PVPDiceVallidator.GetFrozenDiceBaseLineValue(OriginalTotalDice);
			int stake = diceAboveBaseline / 2;
			if (stake > UnfrozenDice)
			{
				NumberOfDiceRemovedDueToFrozen = stake - UnfrozenDice;
				stake = UnfrozenDice;
			}
			// Small stakes are raised to 2 when more than 2 dice are unfrozen. Otherwise all the
			// unfrozen dice are staked, which may be 0.
			if (stake <= 1)
			{
				if (UnfrozenDice > 2)
				{
					stake = 2;
				}
				else
				{
					stake = UnfrozenDice;
				}
			}
			return stake;
		}
	}
}
