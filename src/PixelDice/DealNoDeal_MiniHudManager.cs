/*
 * Keeps a small status bar in step with the cost of smashing the next treasure chest, using the
 * counts of unexploded and destroyed chests. CycleToNextBar refreshes that cost and slides the bar
 * off screen when the currency kind changes. UpdateMiniStatusBar rebuilds the bar once the deal
 * buttons report they are on screen. Updating and drawing do nothing until a bar has been built.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
	internal class DealNoDeal_MiniHudManager
	{
		private MenuStatusBar_MiniStatusBar MiniStatuBar;

		private bool CurrentlyOffScreen;

		/// <summary>
		/// Last currency kind seen by CycleToNextBar; SetUpMiniHUDForNewPurchase passes it inverted
		/// when rebuilding the bar.
		/// </summary>
		private bool NewxViewIsMoneyNotUncutDice;

		private bool MiniHudHasBeenCreated;

		public DealNoDeal_MiniHudManager()
		{
			this.MiniHudHasBeenCreated = false;
			this.MiniStatuBar = new MenuStatusBar_MiniStatusBar();
			this.MiniStatuBar.SetUpNewMiniStatusBar(false, false, false);
			// The bar is marked off screen before the first cycle, so CycleToNextBar never lerps
			// away a bar that was never shown.
			this.CurrentlyOffScreen = true;
			this.CycleToNextBar();
		}

		public void CycleToNextBar()
		{
			int targetCost;
			bool coinsNotUncutDice;
			GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out coinsNotUncutDice, out targetCost);
			this.MiniStatuBar.TargetCost = targetCost;
			if (this.NewxViewIsMoneyNotUncutDice != coinsNotUncutDice)
			{
				this.NewxViewIsMoneyNotUncutDice = coinsNotUncutDice;
				if (!this.CurrentlyOffScreen)
				{
					this.MiniStatuBar.LerpOffScreen();
					this.CurrentlyOffScreen = true;
				}
			}
		}

		public void SetUpMiniHUDForNewPurchase()
		{
			int targetCost;
			bool coinsNotUncutDice;
			GameBalancing.GetTreasureChestSmashingStringandCost(TreasureRoom.NumberOfUnexplodedChests, TreasureRoom.NumberOfUnexplodedChests + TreasureRoom.NumberOfChestsDestroyed, out coinsNotUncutDice, out targetCost);
			// A zero or negative cost builds no bar and leaves MiniHudHasBeenCreated unchanged.
			if (targetCost > 0)
			{
				this.MiniStatuBar.SetUpNewMiniStatusBar(!this.NewxViewIsMoneyNotUncutDice, false, false);
				this.MiniHudHasBeenCreated = true;
			}
		}

		public void UpdateMiniStatusBar(float DeltaTime, Treasure_DealNoDealButtons dealnodealbuttons)
		{
			// Rebuilding waits for the frame the deal buttons arrive. Clearing CurrentlyOffScreen
			// stops it repeating until the next currency change marks the bar off screen again.
			if (this.CurrentlyOffScreen && dealnodealbuttons.IsComingOnSCreenAndISNowOnSCreen())
			{
				this.SetUpMiniHUDForNewPurchase();
				this.CurrentlyOffScreen = false;
			}
			if (this.MiniHudHasBeenCreated)
			{
				this.MiniStatuBar.UpdateMenuStatusBar(DeltaTime);
			}
		}

		public void DRawMiniStatusBar(SpriteBatch pointspritebatch, Texture2D HudSheet, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer)
		{
			if (this.MiniHudHasBeenCreated)
			{
				this.MiniStatuBar.DrawMiniStatusBar(pointspritebatch, HudSheet, SpriteSheet, GameFont, localplayer);
			}
		}
	}
}
