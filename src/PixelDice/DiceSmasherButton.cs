/*
 * A small sprite button drawn relative to the dice machine as one of three types: Add, Remove or
 * Smash. The type picks DrawRect and DrawOrigin, and both hit-testing and drawing are derived from
 * those and from scale. Add and Remove are polled through UpdateButton, which passes the touch
 * state to a hold controller for repeated increments. Smash is polled through UpdateSmashButton,
 * which fires on release. PressTimer drives the pressed look: while it is positive and not the
 * sentinel 10, DrawButton shows the pressed frame next to the normal one. LimitReached, NoLimit,
 * SetRed and SetGreen rebuild the rect and may shift it to the sprite row below.
 */
using Android.Runtime;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO.Compression;
using Android.Runtime;
using Spring.Comms;
namespace PixelDice
{
	internal class DiceSmasherButton : GameObject
	{
		private static float ButtonPressTimeDefault = 0.2f;
		/// <summary>
		/// Sentinel value for PressTimer. UpdaetPressTimer swaps it for the 0.2 default, and
		/// DrawButton treats it as not pressed.
		/// </summary>
		private const float ButtonPressed_StrengthAdjuster10 = 10;
		/// <summary>
		/// Static, so every instance shares one record of whether a smash touch was held on the
		/// previous call.
		/// </summary>
		private static bool SmashButtonPressed = false;
		private Vector2 CenterPoint;
		SmashButtonType buttontype;

		private float PressTimer = 0;

		static float DUllCl = 1;

        /// <summary>
        /// When false, touches produce no press, and the Smash highlight is drawn dimly at alpha
        /// 0.2 instead of flashing.
        /// </summary>
        public bool EnabledForModifyingValue = false;

		public DiceSmasherButton ( SmashButtonType _buttontype )
		{
            ButtonIncrementer = new ButtonHoldController_ForIncrements();

			buttontype = _buttontype;
			SetDrawRectAndRelativePositionForButton();

			SetAllColours( DUllCl, DUllCl, DUllCl);


		}


		void SetDrawRectAndRelativePositionForButton()
		{

			if (buttontype == SmashButtonType.Add)
			{
				DrawRect = new Rectangle(257, 318, 9, 9);
				DrawOrigin = new Vector2(-14, 38);
			}

			if (buttontype == SmashButtonType.Remove)
			{
				DrawRect = new Rectangle(237, 318, 9, 9);
				DrawOrigin = new Vector2(-14, 58);

			}

			if (buttontype == SmashButtonType.Smash)
			{
				DrawRect=new Rectangle(277, 318, 25, 8);
				DrawOrigin = new Vector2(18, 28 );
			}
			// Half the rect size; for Smash, 25x8 gives (12.5, 4).
			CenterPoint = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height * 0.5f);

			scale = Game1.PixelScale * Game1.ScreenRationReductionMultiplier.Y;

		}



        ButtonHoldController_ForIncrements ButtonIncrementer;
		public bool UpdateButton(Vector2[] MultiTouchTouchLocations, Vector2 DiceSmachingMachinevLocation  , float DeltaTime )
		{

			bool ButtonPressed = false;
			UpdaetPressTimer(DeltaTime);
			bool ThisInputTouching = false;

			for (int c = 0; c < MultiTouchTouchLocations.Length; c++)
			{

				// Touch entries with a negative X are skipped.
				if (MultiTouchTouchLocations[c].X >= 0)
				{
					if (ThisInputTouching == false)
					{
							// The hit box starts at the machine location plus CenterPoint*scale,
							// minus DrawOrigin*scale, with the Y origin also scaled by the upward
							// ratio. Its size is the rect plus 2 in each dimension. For Add, the
							// offset is (18.5, 4.5 - 38*ratio) times scale.
							ThisInputTouching = MathStuff.CheckPointCollision(true, DiceSmachingMachinevLocation + new Vector2( CenterPoint.X * scale,CenterPoint.Y * scale) - new Vector2(DrawOrigin.X * scale,DrawOrigin.Y * scale  * Game1.ScreenRatioUpwardsMultiplier.Y), scale,
							DrawRect.Width + 2, DrawRect.Height + 2, MultiTouchTouchLocations[c]);


					}
				}
			}
			// The hold controller decides the press result and receives the touch state on every
			// call, touched or not.
			ButtonPressed = ButtonIncrementer.UpdateIncrementalController(ThisInputTouching , DeltaTime );

			if (ThisInputTouching == true)
			{
				// A disabled button swallows the press but still calls SetPressed(false), which
				// sets PressTimer to 0.1 so the pressed frame briefly shows.
				if (EnabledForModifyingValue == false)
				{
					ButtonPressed = false;
					SetPressed(false);
				}
			}



			return ButtonPressed;

		}


		void UpdaetPressTimer ( float DeltaTime )
		{

			// Converts the sentinel into the default duration. Example: SetPressed(true) while the
			// timer is 0.05 stores 10, so the same frame draws unpressed; the next update makes it
			// 0.2 - DeltaTime and the pressed frame returns.
			if (PressTimer == ButtonPressed_StrengthAdjuster10)
			{
				PressTimer = ButtonPressTimeDefault;

			}
			PressTimer -= DeltaTime;
			UpdateColours(DeltaTime );
		}




		public bool UpdateSmashButton(Vector2[] MultiTouchTouchLocations, Vector2 DiceSmachingMachinevLocation, float DeltaTime)
		{
	
			UpdaetPressTimer(DeltaTime);
		

			bool ButtonTouching = false;

			int ActiveTouches = 0;
			for (int c = 0; c < MultiTouchTouchLocations.Length; c++)
			{
				
				if (MultiTouchTouchLocations[c].X >= 0)
				{
					ActiveTouches++;

					if (ButtonTouching == false)
					{

						ButtonTouching = MathStuff.CheckPointCollision(true, DiceSmachingMachinevLocation + CenterPoint * scale - DrawOrigin * scale * new Vector2(1,Game1.ScreenRatioUpwardsMultiplier.Y),  scale,
						DrawRect.Width + 2, DrawRect.Height + 2, MultiTouchTouchLocations[c]);
					}
				}
			}

		

			// Fires once, on the first call with no touch after a call with a touch; it never
			// fires while the finger is still down.
			bool ButtonPressed = false;
			if (ButtonTouching == true)
			{
				SmashButtonPressed = true;
			}
			else
			{
				if (SmashButtonPressed == true) { ButtonPressed = true; }
				SmashButtonPressed = false;
			}

			if (SmashButtonPressed == true)
			{
				SetPressed(false);
				// While held, the timer is pinned just above zero so the pressed frame stays
				// drawn; after release, the next UpdaetPressTimer takes it below zero.
				PressTimer = 0.00001f;
			}

		
			return ButtonPressed;

		}



		public void LimitReached ( )
		{
			// Rebuilding first keeps the Y shift from accumulating. The shift moves to the row
			// below; for Add, Y becomes 318 + 9 + 1 = 328.
			EnabledForModifyingValue = false;
			SetDrawRectAndRelativePositionForButton();
			DrawRect.Y +=( DrawRect.Height + 1);


		}

		public void NoLimit ( )
		{
			
			SetDrawRectAndRelativePositionForButton();
			EnabledForModifyingValue = true;

		}
		/// <summary>
		/// Uses the same lower row as LimitReached and dims the colours to 0.8, but leaves
		/// EnabledForModifyingValue unchanged.
		/// </summary>
		public void SetRed ( )
		{
			SetDrawRectAndRelativePositionForButton();
			DrawRect.Y +=( DrawRect.Height + 1);


			SetAllColours(0.8f, 0.8f, 0.8f);

		}
		public void SetGreen ( )
		{
			// Restores only the type's rect; any colours set by SetRed stay.
			SetDrawRectAndRelativePositionForButton();
		
		}

		public void SetPressed ( bool IncrementedNotHeld )
		{



			if (PressTimer > 0)
			{
				PressTimer = ButtonPressed_StrengthAdjuster10;
			}
			else
			{
				PressTimer = ButtonPressTimeDefault;
			}

			if (IncrementedNotHeld  == false)
			{
				PressTimer = 0.1f;
			}

			SetColours(false,0.3f, 1,1, 1 ,DUllCl,DUllCl,DUllCl);
		}

		public void DrawButton(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Vector2 DiceSmachingMachinevLocation)
		{

			if (PressTimer > 0 && PressTimer != ButtonPressed_StrengthAdjuster10)
			{
				// The pressed frame sits one pixel right of the normal frame; for Smash, X is 277
				// + 25 + 1 = 303.
				Draw(pointspritebatch, DungeonTiles, DiceSmachingMachinevLocation, scale, 0, true, new Rectangle(DrawRect.X + DrawRect.Width + 1, DrawRect.Y, DrawRect.Width, DrawRect.Height),fAlpha  , GetColour());


				if (buttontype == SmashButtonType.Smash)
				{
					Draw(pointspritebatch, DungeonTiles, DiceSmachingMachinevLocation, scale, 0, true, SmashRect  , 0.3f, GetColour() ,  DrawOrigin - new Vector2(1, 1));
				}
		

			}
			else
			{ 

				Draw(pointspritebatch, DungeonTiles, DiceSmachingMachinevLocation, scale, 0, true );

				if (buttontype == SmashButtonType.Smash)
				{
                    if(EnabledForModifyingValue == true)
                    {
						// The enabled Smash overlay's alpha follows
						// CharacterSelect.FastFlashingForSelect.fRed, so it flashes with that
						// value.
						Draw(pointspritebatch, DungeonTiles, DiceSmachingMachinevLocation, scale, 0, true, SmashRect, 1  *CharacterSelect.FastFlashingForSelect.fRed , GetColour(), DrawOrigin - new Vector2(1, 1));
					}
					else
					{
						Draw(pointspritebatch, DungeonTiles, DiceSmachingMachinevLocation, scale, 0, true, SmashRect, 0.2f , GetColour(), DrawOrigin - new Vector2(1, 1));
					}
				
				}
			}	

		}


		static Rectangle SmashRect = new Rectangle(278, 311, 23, 6);


	}
}
