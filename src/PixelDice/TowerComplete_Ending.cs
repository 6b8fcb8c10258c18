/*
 * Shows the end-of-tower screen. A tap after half a second activates it. The camera then pans up,
 * random bright particle bursts fill the sky with growing strength, and a title line is drawn high
 * in the world. A second tap ends the screen. UpdateTowerEnding returns true from that point on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
	internal class TowerComplete_Ending
	{
		private bool HasPannedUpVertically;

		private float ScreenTimer;

		private Vector2 TextLocation;

		private bool Active;

		private float EffectsPower;

		private bool SCreenIsComplete;

		public TowerComplete_Ending()
		{
			this.SCreenIsComplete = false;
			this.HasPannedUpVertically = false;
			this.ScreenTimer = 0f;
			this.Active = false;
			this.EffectsPower = 0.001f;
		}

		public bool UpdateTowerEnding(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			bool screenComplete = false;
			// The timer also advances at the active-branch step below, so after activation it runs
			// at twice real time. The 1, 2 and 2.2 thresholds arrive after about 0.5, 1 and 1.1
			// seconds.
			this.ScreenTimer += DeltaTime;
			if (!this.Active && this.ScreenTimer > 0.5f)
			{
				if (MultiTouchTapArray[0].X > 0f)
				{
					this.Active = true;
					this.ScreenTimer = 0f;
				}
			}
			else if (this.Active)
			{
				this.ScreenTimer += DeltaTime;
				if (this.ScreenTimer > 1f && !this.HasPannedUpVertically)
				{
					this.HasPannedUpVertically = true;
					// Sets the camera target to Y -500 at zoom 0.2 while keeping the current X.
					// This happens once.
					Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, 
						new Vector3(Game1.TargetWorldOriginandScale.X, -500f, 0.2f), 1f);
				}
				float red = 0f;
				float green = 0f;
				float blue = 0f;
				Game1.GetRandomBrightColour(ref red, ref green, ref blue, Game1.Rnd);
				if (this.ScreenTimer > 2.2)
				{
					// Burst strength starts at 0.001, rises by DeltaTime and is capped at 3. One
					// burst spawns per frame, at a random X from -500 up to 1449 and at Y -100.
					this.EffectsPower += DeltaTime;
					if (this.EffectsPower > 3f)
					{
						this.EffectsPower = 3f;
					}
					Game1.poisoneffect.SpawnPosionDeathEffect(new Vector2(Game1.Rnd.Next(-500, 1450), -100f), 
						new Vector3(1f, 1f, 1f), 2f, this.EffectsPower, Game1.Rnd.Next(0, 15), 
						new Vector3(red, green, blue), 0.5f);
				}
				// Recomputed every frame because the camera is still moving.
				this.TextLocation = Game1.TranslateLocationToWorldOffsetandScale(new Vector2(512f, -1600f));
				if (MultiTouchTapArray[0].X > 0f && this.ScreenTimer > 2f)
				{
					this.SCreenIsComplete = true;
				}
				screenComplete = this.SCreenIsComplete;
			}
			return screenComplete;
		}

		public void DrawTowerEnding(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			if (this.Active)
			{
				TextFunctions.DrawJustifiedText(Localization.GetText(1921), 5f, this.TextLocation, Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
			}
		}
	}
}
