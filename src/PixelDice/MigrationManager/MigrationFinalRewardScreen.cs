/*
 * Shows a three-part reward (a costume box, uncut dice and coins) and reports when a continue
 * button may appear. The constructor builds the drawables and three float lerpers. Each frame,
 * UpdateFinalRewardScreen advances only the parts whose stage has been reached, so the parts come
 * in one after another. Once the coins' stage is reached, a two-second timer runs, and when it
 * ends the update returns true. Drawing places each part at VerticalOffset plus its own lerper's
 * Value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.MigrationManager
{
	internal class MigrationFinalRewardScreen
	{
		private MigrationRewardScreenCostumeBox mrsCostume;
		/// <summary>
		/// Built with the field, before the constructor runs; InitObjects configures this same
		/// instance rather than creating a new one, unlike the costume box and coin.
		/// </summary>
		private UncutDice dice = new UncutDice();
		private Coins coin;
		private LerpHandler_Float costumeLerper;
		private LerpHandler_Float diceLerper;
		private LerpHandler_Float coinLerper;
		/// <summary>
		/// Set when the two-second timer ends; while it stays set, UpdateFinalRewardScreen stops
		/// calling the timer, so the true result is reported only on that frame.
		/// </summary>
		public bool LerpBackOnContinueButton;
		public bool activated;
		/// <summary>
		/// Seconds accumulated while at stage 3 or higher; it is never reset here.
		/// </summary>
		private float count;
		public MigrationFinalRewardScreen(Player localplayer)
		{
			this.InitObjects(localplayer);
			this.SetUpLerpers();
		}
		public void InitObjects(Player localplayer)
		{
			this.mrsCostume = new MigrationRewardScreenCostumeBox();
			this.dice.SetUpUncutDice();
			this.dice.scale = 3f;
			this.dice.vLocation = new Vector2(250f, 375f);
			this.coin = new Coins(2000);
			this.coin.StaticCoin = true;
			this.coin.bActive = true;
			// Unlike the dice's fixed scale of 3, the coin's scale follows the screen ratio, e.g.
			// 8 × 0.75 = 6 when the multiplier's Y is 0.75.
			this.coin.scale = 8f * Game1.ScreenRationReductionMultiplier.Y;
			this.coin.AnimationSpeed = 0.07f;
			this.coin.vLocation = new Vector2(760f, 400f);
		}
		public void SetUpLerpers()
		{
			this.costumeLerper = new LerpHandler_Float();
			// Every lerper starts with Value and TargetValue at 1000 before SetLerp is applied, so
			// each part is drawn 1000 units below VerticalOffset until its lerper moves.
			this.costumeLerper.Value = 1000f;
			this.costumeLerper.TargetValue = 1000f;
			this.costumeLerper.SetLerp(false, 0f, 0f, 1.2f);
			this.diceLerper = new LerpHandler_Float();
			this.diceLerper.Value = 1000f;
			this.diceLerper.TargetValue = 1000f;
			this.diceLerper.SetLerp(false, 0f, 0f, 1.2f);
			this.coinLerper = new LerpHandler_Float();
			this.coinLerper.Value = 1000f;
			this.coinLerper.TargetValue = 1000f;
			this.coinLerper.SetLerp(false, 0f, 0f, 1.2f);
		}
		public void UpdateCostumeOnScreen(float DeltaTime)
		{
			this.costumeLerper.UpdateLerpHandler(DeltaTime);
			this.mrsCostume.UpdateMRSCostumeBox(DeltaTime);
		}
		public void UpdateDiceOnScreen(float DeltaTime)
		{
			this.diceLerper.UpdateLerpHandler(DeltaTime);
			this.dice.UpdateUncutDice(DeltaTime);
			this.dice.UpdateColours(DeltaTime);
		}
		public void UpdateCoinOnScreen(float DeltaTime)
		{
			this.coin.UpdateCoinAnimation(DeltaTime);
			this.coinLerper.UpdateLerpHandler(DeltaTime);
		}
		public bool UpdateTimerForButtonToAppear(float DeltaTime)
		{
			bool result = false;
			this.count += DeltaTime;
			if (this.count >= 2f)
			{
				this.LerpBackOnContinueButton = true;
				return true;
			}
			return result;
		}
		public bool UpdateFinalRewardScreen(float DeltaTime, int finalRewardTextStage)
		{
			bool result = false;
			// Stages are cumulative: stage 2 updates the costume and dice but not the coins, and
			// stage 0 or below updates nothing.
			if (finalRewardTextStage >= 1)
			{
				this.UpdateCostumeOnScreen(DeltaTime);
			}
			if (finalRewardTextStage >= 2)
			{
				this.UpdateDiceOnScreen(DeltaTime);
			}
			if (finalRewardTextStage >= 3)
			{
				this.UpdateCoinOnScreen(DeltaTime);
				if (!this.LerpBackOnContinueButton)
				{
					result = this.UpdateTimerForButtonToAppear(DeltaTime);
				}
			}
			return result;
		}
		public void DrawFinalRewardScreen(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet, Texture2D DungeonTiles)
		{
			this.mrsCostume.DrawMRSCostumeBox(pointspritebatchtoplayer, SpriteSheet, new Vector2(0f, VerticalOffset + this.costumeLerper.Value));
			// The single dice object is drawn three times: two copies at x −50 and +50, 70 units
			// lower, and one centred copy on top.
			this.dice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(-50f, VerticalOffset + this.diceLerper.Value + 70f), SpriteSheet, false);
			this.dice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(50f, VerticalOffset + this.diceLerper.Value + 70f), SpriteSheet, false);
			this.dice.DrawUncutDice(pointspritebatchtoplayer, new Vector2(0f, VerticalOffset + this.diceLerper.Value), SpriteSheet, false);
			// The coin is drawn in the same three-copy arrangement as the dice, driven by its own
			// lerper.
			this.coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true, new Vector2(-50f, VerticalOffset + this.coinLerper.Value + 70f));
			this.coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true, new Vector2(50f, VerticalOffset + this.coinLerper.Value + 70f));
			this.coin.DrawCoins(pointspritebatchtoplayer, SpriteSheet, true, new Vector2(0f, VerticalOffset + this.coinLerper.Value));
		}
	}
}
