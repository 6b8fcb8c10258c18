/*
 * Runs one monster-hunter purchase from its result to its exit. The constructor picks the monster
 * for the chosen box page or the weekly pick, then grants it through MonsterForReveal. It then
 * spends the cost in uncut dice, logs the transaction and saves. Each update advances the reveal
 * and enables the finish button once the XP bar is full. On the first press it saves again and
 * starts an exit lerp. When that exit value passes 1000, the menu is forced to the town or map
 * view. The exit value also serves as the horizontal offset for drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
namespace PixelDice.MonsterHunter
{
	internal class MonsterHunter_NewMonsterReveal
	{
		public int MonsterToBeEarned;
		private int cost;
		private MonsterForReveal monsterforreveal;
		private int XPBonus;
		private int IndexFromMonsterBoxToBeEarned;
		internal static bool MonsterHunterRewardScreenIsActive;
		private FinishButton finishbutton;
		private float Timer;
		public bool Exiting;
		private LerpHandler_Float exitlerper;
		public MonsterHunter_NewMonsterReveal(int Page, int _Cost, Player localplayer, int SelectedLocalPlayerID)
		{
			this.Exiting = false;
			this.Timer = 0f;
			this.exitlerper = new LerpHandler_Float();
			MonsterHunter_NewMonsterReveal.MonsterHunterRewardScreenIsActive = true;
			this.cost = _Cost;
			// Reads the first predicted index for this page before MoveTheFuture is given the box
			// size, so the index used here is the one read first.
			this.IndexFromMonsterBoxToBeEarned = Player.monsterhunterpredictions[Page].TheFuture[0];
			Player.monsterhunterpredictions[Page].MoveTheFuture(MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox.Length);
			bool isWeeklyMonster = false;
			if (Game1.overlaymode == OverlayMode.WeeklyMonster)
			{
				// The weekly pick is the integer part of LeaderboardShiftProgress, e.g. 2.7 gives
				// index 2. Values above 4 are rerolled to 0–4, and a new value is always rolled
				// for next time.
				int weeklyMonsterIndex = (int)Player.LeaderboardShiftProgress;
				if (Player.LeaderboardShiftProgress > 4f)
				{
					Player.LeaderboardShiftProgress = Game1.Rnd.Next(0, 5);
					weeklyMonsterIndex = (int)Player.LeaderboardShiftProgress;
				}
				this.MonsterToBeEarned = WeeklyMonsters.MonstersAvailableByID.MonstersAvailable[Math.Min(weeklyMonsterIndex, 4)];
				Player.LeaderboardShiftProgress = Game1.Rnd.Next(0, 5);
				isWeeklyMonster = true;
			}
			else
			{
				this.MonsterToBeEarned = MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox[this.IndexFromMonsterBoxToBeEarned].MonsterID;
			}
			// Negative entries are raised to 0; entries already 0 or above stay as they are.
			if (localplayer.MonstersSeenOrCaptured[this.MonsterToBeEarned] < 0)
			{
				localplayer.MonstersSeenOrCaptured[this.MonsterToBeEarned] = 0;
			}
			// XP comes from the box slot's rarity and cost tier; for a weekly monster it is then
			// replaced by a random 500–699 (the upper bound of Next is exclusive) and rarity 3,
			// which gives rank 4.
			this.XPBonus = GameBalancing_MonsterFromHunter.GetMonsterXP(MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox[this.IndexFromMonsterBoxToBeEarned].Rarity, MonsterBoxDataArrayHolder.boxcontntsarray[Page].CostTeir);
			int rarity = MonsterBoxDataArrayHolder.boxcontntsarray[Page].ArrayOfMonstersInsideBox[this.IndexFromMonsterBoxToBeEarned].Rarity;
			if (isWeeklyMonster)
			{
				this.XPBonus = Game1.Rnd.Next(500, 700);
				rarity = 3;
			}
			int slotAssignedTo = 0;
			this.monsterforreveal = new MonsterForReveal(this.MonsterToBeEarned, this.XPBonus, localplayer, SelectedLocalPlayerID, rarity, ref slotAssignedTo);
			this.finishbutton = new FinishButton(localplayer);
			// The cost is spent after the monster is already placed in a slot.
			UncutDice.AttemptToUseUncutDice(this.cost, localplayer);
			// Tier 0 logs as L0 and tier 1 as L1; any other tier, and every weekly monster
			// whatever its tier, logs as L2.
			if (MonsterBoxDataArrayHolder.boxcontntsarray[Page].CostTeir == 0 && !isWeeklyMonster)
			{
				PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.HardCurrencyMonsterCatcherL0, LootType.UncutDice, this.cost, localplayer);
			}
			else if (MonsterBoxDataArrayHolder.boxcontntsarray[Page].CostTeir == 1 && !isWeeklyMonster)
			{
				PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.HardCurrencyMonsterCatcherL1, LootType.UncutDice, this.cost, localplayer);
			}
			else
			{
				PixelDice.Metrics.economy_transactions.SetEconomyTransaction(PixelDice.Metrics.economytransaction_type.HardCurrencyMonsterCatcherL2, LootType.UncutDice, this.cost, localplayer);
			}
			SaveLoad.SaveThisPlayer(localplayer, 0);
		}
		public float UpdateMonsterHunterNewMonsterReveal(float DeltaTime, Player localplayer, int SelectedLocalPlayerID, Vector2[] MultiTouchTapArray, out bool PressedGoBack)
		{
			PressedGoBack = false;
			this.monsterforreveal.UpdateMonsterReveal(DeltaTime, localplayer, SelectedLocalPlayerID);
			bool finishPressed = false;
			// The finish button is neither updated nor pressable until the XP bar has finished
			// filling.
			if (this.monsterforreveal.AreXPBarsComplete(localplayer, SelectedLocalPlayerID))
			{
				finishPressed = this.finishbutton.UpdateFinishedRevealButton(MultiTouchTapArray, DeltaTime, localplayer);
				// Exiting latches, so only the first press saves, reports PressedGoBack and starts
				// the exit lerp.
				if (finishPressed && !this.Exiting)
				{
					this.Exiting = true;
					PressedGoBack = true;
					SaveLoad.SaveThisPlayer(localplayer, 0);
					this.exitlerper.SetLerp(false, 1024f, 0f, 3f);
				}
			}
			this.exitlerper.UpdateLerpHandler(DeltaTime);
			// Past 1000 the menu state is forced on every frame that stays in this state; weekly
			// mode goes to the map, all others go to the town.
			if (this.Exiting && this.exitlerper.Value > 1000f)
			{
				if (Game1.overlaymode != OverlayMode.WeeklyMonster)
				{
					Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
					MonsterHunterScreenManager.isCurrentlyHunting = false;
				}
				else
				{
					Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
					MonsterHunterScreenManager.isCurrentlyHunting = false;
				}
			}
			return this.exitlerper.Value;
		}
		public void DrawMonsterHunterNewMonsterReveal(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID)
		{
			this.monsterforreveal.DrawNewMonsterForReveal(pointspritebatchtoplayer, SpriteSheet, GameFont, localplayer, SelectedLocalPlayerID, this.exitlerper.Value);
			this.finishbutton.DrawFinishedRevealButton(pointspritebatchtoplayer, SpriteSheet, GameFont, this.exitlerper.Value);
		}
	}
}
