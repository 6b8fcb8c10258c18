/*
 * A text box that slides between two points and draws its string over a 200x70 panel sprite. It
 * starts inactive, parked at (-1000, -1000). SetLerpLocations places it, sets its target and
 * activates it. UpdateTextBlock then lerps it each frame and deactivates it once an off-screen
 * transition reaches its target exactly.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	class TextFrameBlock : GameObject
	{
		Vector2 TargetLocation;


		public String textstring;
		float lerptimer;
		public GameObject TextStringGameObject;
		public bool TransitioningOffScreen;


		public TextFrameBlock(String Text)
		{

			this.textstring = Text;
			this.DrawtoRectangle = true;

			this.DrawRect = new Rectangle(0, 600, 200, 70);
			this.bActive = false;

			TextStringGameObject = new GameObject();
			this.SetDrawOriginToCentre();
			this.vLocation = new Vector2(-1000, -1000);

			TargetLocation = vLocation;
		}

		public void SetLerpLocations(Vector2 start, Vector2 End)
		{
			TargetLocation = End;
			this.vLocation = start;
			// Resetting the timer restarts the lerp from the new start point.
			lerptimer = 0.0f;
			this.bActive = true;
		}

		public void UpdateTextBlock(float DeltaTime)
		{
			if (this.bActive)
			{
				this.UpdateColours(DeltaTime);
				TextStringGameObject.UpdateColours(DeltaTime);
				MathStuff.LerpVector(DeltaTime, 0.3f, 0.3f, ref lerptimer, TargetLocation, ref vLocation);

				if (TransitioningOffScreen)
				{
					if (TargetLocation == this.vLocation)
					{
						this.bActive = false;
					}
				}

			}
		}

		public void DrawTextBlock(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont)
		{

			// Drawing does not check bActive, so an inactive block still draws wherever it last
			// stopped.
			Draw(pointspritebatchtoplayer, HUDSheet, this.vLocation, this.scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y, this.Rotation, true);

			// The text size comes from GetStringPercentageReScaledToSpecificLength, measured
			// against localized text 1970, multiplied by 4.5 and by the screen reduction ratio.
			TextFunctions.DrawJustifiedText(textstring, (TextFunctions.GetStringPercentageReScaledToSpecificLength(textstring, SEngine.Localization.Localization.GetText(1970), GameFont, true) * 4.5f * Game1.ScreenRationReductionMultiplier.Y), vLocation - new Vector2(1, 3), TextStringGameObject.GetColour(), TextStringGameObject.fAlpha, GameFont, pointspritebatchtoplayer, true, true);
		}
	}
}
