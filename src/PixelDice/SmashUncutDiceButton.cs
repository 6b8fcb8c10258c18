/*
 * Button built around an UncutDice sprite: it slides on screen through a Lerp_OffsetManager,
 * reports taps inside a box centred just below the dice, and draws a bordered panel with a caption
 * whose colour cycles. SetUpSmashDIceButton must run before the update and draw methods, because
 * it creates every object they use. The SetFor methods only swap the panel colours and the
 * caption, so they can be called in any order after setup. When
 * Game1.Features_DiceSmashingDisabled is set, updating skips input and animation and keeps sending
 * the lerp off screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
	internal class SmashUncutDiceButton
	{
		public UncutDice diceobject;

		private string ButtonText;

		private Lerp_OffsetManager lerpoffsetManager;

		private Microsoft.Xna.Framework.Color FrontClr;

		private Microsoft.Xna.Framework.Color BackClr;

		private GameObject FlashingBtn;

		public void SetUpSmashDIceButton()
		{
			this.FlashingBtn = new GameObject();
			this.BackClr = Microsoft.Xna.Framework.Color.DarkBlue;
			this.FrontClr = new Microsoft.Xna.Framework.Color(0.3f, 0.3f, 0.8f);
			this.diceobject = new UncutDice();
			this.diceobject.SetUpUncutDice();
			this.diceobject.scale = 2.5f * Game1.ScreenRationReductionMultiplier.Y;
			this.lerpoffsetManager = new Lerp_OffsetManager();
			// The lerp runs between y -700, above the screen, and y 90. UpdateSmashDiceButton
			// copies its offset into diceobject.vLocation every frame.
			this.lerpoffsetManager.SetUpCustomLerp(new Microsoft.Xna.Framework.Vector2(880f, -700f), new Microsoft.Xna.Framework.Vector2(880f, 90f));
			this.ButtonText = Localization.GetText(970);
			// This (-60, -60) placement lasts only because, with smashing disabled, updating never
			// copies the lerp offset over vLocation.
			if (Game1.Features_DiceSmashingDisabled)
			{
				this.FlashingBtn.vLocation = new Microsoft.Xna.Framework.Vector2(-60f, -60f);
				this.diceobject.vLocation = new Microsoft.Xna.Framework.Vector2(-60f, -60f);
			}
		}

		public void SetForIAP()
		{
			this.ButtonText = Localization.GetText(971);
		}

		public void SetFor_PlayerHasNoUncutDice()
		{
			this.FrontClr = new Microsoft.Xna.Framework.Color(0.3f, 0.7f, 0.8f);
			this.BackClr = new Microsoft.Xna.Framework.Color(0.1f, 0.5f, 0.5f);
			this.ButtonText = Localization.GetText(971);
		}

		public void SetFor_CaptureDiceOverlayHasUncutDice()
		{
			this.BackClr = Microsoft.Xna.Framework.Color.DarkBlue;
			this.FrontClr = new Microsoft.Xna.Framework.Color(0.3f, 0.3f, 0.8f);
			this.ButtonText = Localization.GetText(972);
		}

		public void SetFor_CaptureDiceOverlayNoUncutDice()
		{
			this.FrontClr = new Microsoft.Xna.Framework.Color(0.3f, 0.7f, 0.8f);
			this.BackClr = new Microsoft.Xna.Framework.Color(0.1f, 0.5f, 0.5f);
			this.ButtonText = Localization.GetText(972);
		}

		public void LerpOffscreen()
		{
			this.lerpoffsetManager.LerpOffScreen(true, false);
			this.lerpoffsetManager.SetLerpSpeed(2f);
		}

		/// <summary>
		/// Returns true when a tap lands on the button. Only the first hit counts; later taps in
		/// the array are left untouched.
		/// </summary>
		public bool UpdateSmashDiceButton(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray)
		{
			bool result = false;
			if (!Game1.Features_DiceSmashingDisabled)
			{
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					if (!result)
					{
						// The hit box is centred 4 scaled units below the dice and measures 55 by
						// 58 scaled. At scale 2.5 that is 137.5 by 145, with its centre 10 lower.
						result = MathStuff.CheckPointCollision(true, this.diceobject.vLocation + new Microsoft.Xna.Framework.Vector2(0f, 4f * this.diceobject.scale), this.diceobject.scale, 55f, 58f, MultiTouchTapArray[i]);
						if (result)
						{
							Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
							// Moving the tap far off screen consumes it, so checks such as the
							// positive-X test in UpdateTurnBanners ignore it.
							MultiTouchTapArray[i] = new Microsoft.Xna.Framework.Vector2(-10000f, -10000f);
						}
					}
				}
				this.lerpoffsetManager.UpdateLerp(DeltaTime);
				this.diceobject.UpdateUncutDice(DeltaTime);
				this.diceobject.vLocation = new Microsoft.Xna.Framework.Vector2(this.lerpoffsetManager.Offset.X, this.lerpoffsetManager.Offset.Y);
				this.FlashingBtn.ColourCycle(0.5f, 1f, 1f, 1f, 0.5f, 0.7f, 0.9f);
				this.FlashingBtn.UpdateColours(DeltaTime);
			}
			else
			{
				this.lerpoffsetManager.LerpOffScreen(true, false);
			}
			return result;
		}

		public void DrawDiceSmashButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Microsoft.Xna.Framework.Vector2 Offset)
		{
			// Three stacked rectangles, each 4 scaled units smaller per axis than the last, leave
			// a 2-unit BackClr edge, then a black ring, then the FrontClr face. Heights are also
			// multiplied by ScreenRatioUpwardsMultiplier.Y.
			this.diceobject.Draw(pointspritebatch, SpriteSheet, this.diceobject.vLocation + Offset + new Microsoft.Xna.Framework.Vector2(0f, 4f * this.diceobject.scale), new Microsoft.Xna.Framework.Vector2(this.diceobject.scale * 55f, this.diceobject.scale * 58f * Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, Game1.WhitePixelRect, 0.4f, this.BackClr, new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
			this.diceobject.Draw(pointspritebatch, SpriteSheet, this.diceobject.vLocation + Offset + new Microsoft.Xna.Framework.Vector2(0f, 4f * this.diceobject.scale), new Microsoft.Xna.Framework.Vector2(this.diceobject.scale * 51f, this.diceobject.scale * 54f * Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, Game1.WhitePixelRect, 0.4f, Microsoft.Xna.Framework.Color.Black, new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
			this.diceobject.Draw(pointspritebatch, SpriteSheet, this.diceobject.vLocation + Offset + new Microsoft.Xna.Framework.Vector2(0f, 4f * this.diceobject.scale), new Microsoft.Xna.Framework.Vector2(this.diceobject.scale * 47f, this.diceobject.scale * 50f * Game1.ScreenRatioUpwardsMultiplier.Y), 0f, true, Game1.WhitePixelRect, 0.6f, this.FrontClr, new Microsoft.Xna.Framework.Vector2(0.5f, 0.5f));
			this.diceobject.DrawUncutDice(pointspritebatch, Offset, SpriteSheet, false);
			// The caption sits 24 scaled units below the dice centre and takes its colour from the
			// cycle set in UpdateSmashDiceButton.
			TextFunctions.DrawJustifiedText(this.ButtonText, this.diceobject.scale, Offset + new Microsoft.Xna.Framework.Vector2(this.diceobject.vLocation.X, this.diceobject.vLocation.Y + this.diceobject.scale * 24f * Game1.ScreenRatioUpwardsMultiplier.Y), this.FlashingBtn.GetColour(), 1f, GameFont, pointspritebatch, true, true);
		}
	}
}
