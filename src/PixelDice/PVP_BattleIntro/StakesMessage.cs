/*
 * Draws one line of stakes text that slides sideways: the lerper's value is added to the x
 * position of 512, and each message waits Index × 0.2 seconds before its lerp advances, so the
 * lines start one after another.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.PVP_BattleIntro
{
	class StakesMessage : GameObject
	{
		public LerpHandler_Float lerper;

		private string StringToDraw;

		private float Delay;

		private bool IsExiting;

		public StakesMessage(string StringForText, float YPos, int Index)
		{
			IsExiting = false;
			StringToDraw = StringForText;
			// For example, Index 3 gives a 0.6 second wait before the slide starts.
			Delay = Index;
			Delay *= 0.2f;
			lerper = new LerpHandler_Float ();

			vLocation = new Vector2 (512, YPos);

			lerper.SetLerp(true, 0f, 1024f, 3f);
			scale = 4f;
		}

		public void UpdateStakesMessage(float DeltaTime)
		{
			if (Delay > 0) {
				Delay -= DeltaTime;
				return;
			}

			lerper.UpdateLerpHandler (DeltaTime);
		}

		// deactivation
		public void Deactivate(int Index)
		{
			// Only the first call has any effect; repeated calls do nothing.
			if (IsExiting == false) {
				// The stagger delay is reset only while the lerp value is still 0; otherwise
				// whatever delay remains is kept.
				if (lerper.Value == 0) {
					Delay = Index;
					Delay *= 0.2f;
				}

				IsExiting = true;
				lerper.SetLerp (false, -1024f, 0f, 3f);
			}
		}

		// draws methods
		public void DrawStaksText(SpriteBatch pointspritebatch, SpriteFont GameFont)
		{
			TextFunctions.DrawJustifiedText (StringToDraw, scale, vLocation + new Vector2 (lerper.Value, 0), GetColour (), fAlpha, GameFont, pointspritebatch, true, true);
		}

	}



}
