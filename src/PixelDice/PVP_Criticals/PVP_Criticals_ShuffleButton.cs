/*
 * Slides the shuffle button on from OffSCreenLoc once ActivateButton is called, accepts taps only
 * when it is nearly in place, and slides it off after DeactivateButton.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_Criticals
{
	internal class PVP_Criticals_ShuffleButton : GameObject
	{
		public PVP_Criticals_ShuffleButton ()
		{
			DrawRect = new Rectangle (90, 790, 88, 40);
			scale = 2.0f;
			SetDrawOriginToCentre ();
			DrawOrigin.Y = DrawRect.Height;
			vLocation.X = 125;
			vLocation.Y = 569;
			lerper = new LerpHandler_Float ();
			// Same start and duration as a card, so it slides in with them.
			lerper.SetLerp (true, 0, Critical.OffSCreenLoc, 2f);

			bActive = false;
		}

		private LerpHandler_Float lerper;

		public void ActivateButton ()
		{
			bActive = true;
		}

		public void DeactivateButton ()
		{
			// Starts the slide only if not already heading off, since the manager calls this every
			// frame once all objectives are complete.
			if (lerper.TargetValue != Critical.OffSCreenLoc) {
				lerper.SetLerp (true, Critical.OffSCreenLoc, 0, 2f);
			}
		}

		public bool UpdateShuffleButton (Vector2[] MultiTouchTapArray, float DeltaTime)
		{
			bool ButtonPressed = false;
			if (bActive == true) {
				lerper.UpdateLerpHandler (DeltaTime);
				// Taps count only while the button is within 20 units of rest and still headed
				// there, so an arriving or departing button cannot be pressed.
				if (lerper.Value < 20 && lerper.TargetValue == 0) {
					for (int i = 0; i < MultiTouchTapArray.Length; i++) {
						if (MultiTouchTapArray [i].X > 0 && !ButtonPressed) {
							// Tested around a point 20 × scale, here 40, units above vLocation.
							ButtonPressed = MathStuff.CheckPointCollision (true, vLocation + new Vector2 (0, -20 * scale), 1f, 120f, 80f, MultiTouchTapArray [i]);
						}
					}
				}
			}
			return ButtonPressed;
		}

		public void DrawShuffleButton (SpriteBatch pointspritebatch, Texture2D HUDSheet)
		{
			Draw (pointspritebatch, HUDSheet, vLocation + new Vector2 (0, lerper.Value), new Vector2 (scale, scale), 0, true, DrawRect, fAlpha, GetColour ());
		}
	}
}
