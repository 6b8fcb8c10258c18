/*
 * Runs the stamina spa's side arrow buttons and its purchase prompt. SpaArrowButton draws a sprite
 * arrow shifted sideways by a float lerp and reports taps on it. SpaPurchaseInfoScreen wraps a
 * Shop_Purchase_CancelButtons pair and a mini status bar, switches the pair into confirm mode
 * through ActivateConfirmPurchaseState, and slides the buttons by its own lerp value. Button input
 * is read only while that lerp value is exactly 0. The text shown depends on
 * StaminaSpaController's tutorial flag and horizontal offset and on the player's uncut dice count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

namespace PixelDice
{
	class SpaArrowButton : GameObject
	{
		Rectangle SecondaryRect;
		public LerpHandler_Float lerper;
		public Vector2 LerpOffset;
		public bool IsOnLeft;

		bool DrawDisabled;
		public bool DrawWithString;
		string textonButton;

		/// <summary>
		/// Sets up the same lerp that HoldOffScreen uses, with ends 0 and minus or plus half the
		/// reference width depending on side. It copies the lerp value into LerpOffset so the first
		/// draw is already offset.
		/// </summary>
		public SpaArrowButton(bool PointingLeft, Vector2 Location)
		{
			DrawWithString = true;

			IsOnLeft = PointingLeft;
			scale = 4;
			vLocation = Location;

			SetDrawRect(PointingLeft);

			lerper = new LerpHandler_Float();

			if (PointingLeft)
				lerper.SetLerp(true, 0, -Game1.ReferenceScreenRes.X * 0.5f, 1f);
			else
				lerper.SetLerp(true, 0, Game1.ReferenceScreenRes.X * 0.5f, 1f);

			LerpOffset = new Vector2(lerper.Value, 0);

		}

		/// <summary>
		/// Both branches use rate 3. Without lerpoff both lerp ends are 0, so the offset stays 0.
		/// </summary>
		public void QuickLerpOffScreenWhenOnRight(bool lerpoff)
		{
			if (lerpoff)
				lerper.SetLerp(false, Game1.ReferenceScreenRes.X * 0.5f, 0, 3f);//So when back buttons pressed they wing offscreen
			else
				lerper.SetLerp(false, 0, 0, 3f);

		}

		/// <summary>
		/// Picks the left or right sprite and label, and keeps IsOnLeft in step with the chosen
		/// direction. SecondaryRect is the sheet cell 22 pixels to the right, the same size as
		/// DrawRect.
		/// </summary>
		public void SetDrawRect(bool PointLeft)
		{


			if (PointLeft)
			{
				DrawRect = new Rectangle(557, 122, 21, 21);
				textonButton = TransitionalText.Town;
				IsOnLeft = true;
			}
			else
			{
				DrawRect = new Rectangle(557, 144, 21, 21);
				textonButton = Localization.GetText(927);
				IsOnLeft = false;
			}



			SetDrawOriginToCentre();

			SecondaryRect = new Rectangle(DrawRect.X + 22, DrawRect.Y, DrawRect.Width, DrawRect.Height);

		}

		/// <summary>
		/// Hides the arrow until the next UpdateArrowButton call clears DrawDisabled, so a draw
		/// that comes before that update shows nothing.
		/// </summary>
		public void HoldOffScreen()
		{
			if (IsOnLeft)
				lerper.SetLerp(true, 0, -Game1.ReferenceScreenRes.X * 0.5f, 1f);
			else
				lerper.SetLerp(true, 0, Game1.ReferenceScreenRes.X * 0.5f, 1f);

			DrawDisabled = true;
		}

		/// <summary>
		/// Taps are tested against vLocation alone, without LerpOffset, so the hit area stays at
		/// the resting position whatever the drawn offset. Only tap entries with X at or above 0
		/// are tested, and no further entries are checked after the first hit.
		/// </summary>
		public bool UpdateArrowButton(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime)
		{
			if (DrawDisabled)
				DrawDisabled = false;

			ColourCycle(0.2f, 1, 1, 1, 1, 1, 0.5f);
			UpdateColours(DeltaTime);

			UpdateLerp(DeltaTime);

			bool ButtonPressed = false;

			if (ButtonPressed == false)
			{
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					if (MultiTouchTapArray[i].X >= 0 && !ButtonPressed)
					{
						ButtonPressed = MathStuff.CheckPointCollision(true, vLocation, scale, DrawRect.Width, DrawRect.Height, MultiTouchTapArray[i]);
						if (ButtonPressed == true)
							ButtonPressed = true;
					}

				}
			}

			return ButtonPressed;
		}

		public void UpdateLerp(float DeltaTime)
		{
			lerper.UpdateLerpHandler(DeltaTime);

			LerpOffset = new Vector2(lerper.Value, 0);
		}


		public void DrawArrowButton(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont)
		{
			if (!DrawDisabled)
			{
				Draw(pointspritebatchtoplayer, HUDSheet, vLocation + LerpOffset, scale, 0);
			}
		}
	}


	class SpaPurchaseInfoScreen
	{
		Shop_Purchase_CancelButtons purchasecancelbutton;
		LerpHandler_Float lerper;
		bool Exiting;

		MenuStatusBar_MiniStatusBar ministatusbar;

		public bool WaitingOnCancelConfirmPurchaseState;

		float ScreenTimer;
		bool HoldUpdate;


		/// <summary>
		/// The status bar is created before activation, so the activation call takes its reset-lerp
		/// branch even on first construction.
		/// </summary>
		public SpaPurchaseInfoScreen(Player localplayer)
		{
			ministatusbar = new MenuStatusBar_MiniStatusBar();
			ministatusbar.SetUpNewMiniStatusBar(true, false, true);

			ActivatePurchaseInfoScreenFromConstructor(localplayer);
		}

		/// <summary>
		/// Builds the buy prompt, which shows as affordable only when the player has at least one
		/// uncut die. During the stamina tutorial the pair is rebuilt as affordable and collapsed
		/// to one centred button.
		/// </summary>
		public void ActivatePurchaseInfoScreenFromConstructor(Player localplayer)
		{
			WaitingOnCancelConfirmPurchaseState = false;
			Exiting = false;

			purchasecancelbutton = new Shop_Purchase_CancelButtons(); purchasecancelbutton.setUpNewPurchaseCancel(localplayer.UncutDiceCount > 0, false, localplayer);
			lerper = new LerpHandler_Float();


			if (StaminaSpaController.StaminaTutrialActive)
			{
				purchasecancelbutton.setUpNewPurchaseCancel(true, false, localplayer);
				purchasecancelbutton.SetToOneBuyButton(localplayer);
			}


			if (ministatusbar == null)
			{
				ministatusbar = new MenuStatusBar_MiniStatusBar();
				ministatusbar.SetUpNewMiniStatusBar(true, false, true);
			}
			else
			{
				ministatusbar.SpecificLerpForResetStaminaScreen();
			}
		}

		/// <summary>
		/// Resets ScreenTimer and rebuilds the pair as an affordable prompt relabelled as
		/// confirm/cancel, so the results stay Confirm and Cancel.
		/// </summary>
		public void ActivateConfirmPurchaseState(Player localplayer)
		{
			ScreenTimer = 0;
			WaitingOnCancelConfirmPurchaseState = true;
			purchasecancelbutton = new Shop_Purchase_CancelButtons(); purchasecancelbutton.setUpNewPurchaseCancel(true, false, localplayer);
			purchasecancelbutton.SwapButtonsToConfirmCancel();
		}

		/// <summary>
		/// Starts the buttons' slide, whose draw offset is minus the lerp value, and sends the
		/// status bar off screen. Input stops as soon as the lerp value leaves 0.
		/// </summary>
		public void Deactivate()
		{
			lerper.SetLerp(false, Game1.ReferenceScreenRes.X, 0, 3f);
			ministatusbar.LerpOffScreen();
		}

		public bool UpdateSpaPurchase(float DeltaTime, Vector2[] MultiTouchTapArray, out ButtonResult btnr, Player localplayer)
		{
			lerper.UpdateLerpHandler(DeltaTime);

			btnr = ButtonResult.None;
			bool ButtonPushed = false;

			HoldUpdate = false;

			if (StaminaSpaController.StaminaTutrialActive && HoldUpdate)
			{
				HoldUpdate = true;

				ScreenTimer += DeltaTime;

				if (ScreenTimer >= 6 || MultiTouchTapArray[0].X > 0)
				{
					HoldUpdate = false;
				}
			}

			// Buttons read input only when not exiting, not held and with the lerp value exactly
			// 0. The status bar is updated every frame regardless.
			if (Exiting == false)
				if (lerper.Value == 0)
					if (!HoldUpdate)
						ButtonPushed = purchasecancelbutton.UpdateShop_Purchase_CancelButtons(MultiTouchTapArray, DeltaTime, out btnr, localplayer, Vector2.Zero);

			ministatusbar.UpdateMenuStatusBar(DeltaTime);

			return ButtonPushed;
		}

		public void DrawSpaPurchase(SpriteBatch pointspritebatchtyoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Player localplayer, Texture2D HUDSheet, Vector2 Offset)
		{
			// The text and the status bar are drawn only while the spa's horizontal offset is
			// nonzero; the buttons below are drawn in every case.
			if (StaminaSpaController.HorizontalTraingOffsetForSpa != 0)
			{

				if (StaminaSpaController.StaminaTutrialActive)
				{
					if (!HoldUpdate)
						TextFunctions.DrawJustifiedText(
							Localization.GetText(1044), 
							4f, 
							new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 600) + Offset, 
							Color.Goldenrod, 
							CharacterSelect.FastFlashingLessExtreme.fRed, 
							GameFont, 
							pointspritebatchtyoplayer, 
							true, 
							true
						);
				}
				else
				{

					Color chilli = new Color(1f, .3f, .3f);
					float scale = 1f;

					// The cost line turns from red to white once the player owns at least one
					// uncut die. Both lines show a fixed count of 1 between texts 1043 and 964.
					if (localplayer.UncutDiceCount > 0)
						chilli = Color.White;

					if (WaitingOnCancelConfirmPurchaseState)
						TextFunctions.DrawJustifiedText(Localization.GetText(1350) + " " + Localization.GetText(1043) + 1 + " " + Localization.GetText(964), 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 600) + Offset, Color.Goldenrod, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatchtyoplayer, true, true);
					else
						TextFunctions.DrawJustifiedText(Localization.GetText(1043) + 1 + " " + Localization.GetText(964), 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 600) + Offset, chilli, scale, GameFont, pointspritebatchtyoplayer, true, true);

					ministatusbar.DrawMiniStatusBar(pointspritebatchtyoplayer, HUDSheet, SpriteSheet, GameFont, localplayer);
				}
			}

			// Buttons shift left as the lerp value grows, because the offset is its negative.
			purchasecancelbutton.DrawShop_Purchase_CancelButtons(pointspritebatchtyoplayer, GameFont, SpriteSheet, new Vector2(-lerper.Value, 0));
		}
	}
}
