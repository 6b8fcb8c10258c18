/*
 * A rectangular button built from two tinted white-pixel rectangles, an outer border and an inner
 * fill, with a text label drawn at vLocation plus an offset. Hits are tested against the first tap
 * point only, using the same width and ratio-scaled height as the drawn outer rectangle. SetScale
 * resizes the text and the height together from a base of 3. Deactivate and SetRedActive recolour
 * the two rectangles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;


namespace PixelDice.GenericUI
{
	class TextButton:SEngine.GameObject
	{
		SEngine.GameObject Inner;
		SEngine.GameObject Outer;

		public  string Text;

		/// <summary>
		/// Outer rectangle size in reference units; the height is 50 at text scale 3.
		/// </summary>
		Vector2 VScale;

		public TextButton(string _Text, float Width=150)
		{
			Inner = new SEngine.GameObject();
			Inner.SetAllColours (ColourData.ButtonInnerBlue);
			Inner.DrawRect = Game1.WhitePixelRect;
			Inner.SetDrawOriginToCentre ();

			Outer = new SEngine.GameObject();
			Outer.SetAllColours (ColourData.ButtonOuterBlue);
			Outer.DrawRect = Game1.WhitePixelRect;
			Outer.SetDrawOriginToCentre ();

			VScale = new Vector2 (Width, 50);

			Text = _Text;

            TextOBJ = new SEngine.GameObject();
            TextOBJ.scale = 3;
            TextOBJ.vLocation.Y = 10;
        }

        /// <summary>
        /// Scales relative to the default 3: NewScale 6 doubles the height to 100 and the text Y to
        /// 20, while the width keeps its constructed value.
        /// </summary>
        public void SetScale(float NewScale = 3)
        {
            TextOBJ.scale = NewScale;
            TextOBJ.vLocation.Y = 10 *(NewScale/3);
            VScale.Y = 50 * (NewScale / 3);
        }

		SEngine.GameObject TextOBJ;

		public bool UpdateTextButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
		{
			// Reads MultiTouchTapArray[0], so the array must hold at least one element.
			return MathStuff.CheckPointCollision (true, vLocation + Offset, 1, VScale.X, VScale.Y*Sengine.ScreenRatioUpwardsMultiplier.Y, MultiTouchTapArray [0]);
		}

		/// <summary>
		/// Passing true, the default, sets the full blue colours; passing false dims both
		/// rectangles to 30%.
		/// </summary>
		public void Deactivate(bool _Deactivate=true)
		{

			if (_Deactivate == true) {
				Inner.SetAllColours (ColourData.ButtonInnerBlue);
				Outer.SetAllColours (ColourData.ButtonOuterBlue);
			}
				


			if (_Deactivate == false) {
				Inner.SetAllColours (ColourData.ButtonInnerBlue * 0.3f);
				Outer.SetAllColours (ColourData.ButtonOuterBlue * 0.3f);
			}
		}

		/// <summary>
		/// Only turns the button red; false leaves the colours as they are, so Deactivate is needed
		/// to return to blue.
		/// </summary>
		public void SetRedActive(bool isDeactivate)
		{
			if (isDeactivate) {
				Outer.SetAllColours (1, 0, 0);
				Inner.SetAllColours (0.4f, 0, 0);
			}
		}

		public void DrawTextButton (Vector2 Offset, bool UseTopBatch = false)
		{

			Offset += vLocation;
			// Text Y is set to 3 before each draw, replacing the value from the constructor or
			// SetScale.
			TextOBJ.vLocation.Y = 3;

			// UseTopBatch only selects the top-layer sprite batch; both branches draw the same
			// three parts.
			if (UseTopBatch == true) {
				Outer.Draw (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Offset, VScale*Sengine.ScreenRatioUpwardsMultiplier, 1);
				// The inner rectangle is 8 ratio-scaled units smaller in each dimension. Both are
				// centred, which leaves a 4-unit border: width 150 at ratio 1 gives an outer
				// 150x50 and an inner 142x42.
				Inner.Draw (AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Offset, VScale*Sengine.ScreenRatioUpwardsMultiplier - (Sengine.ScreenRatioUpwardsMultiplier * 8), 1);
				SEngine.TextFunctions.DrawJustifiedText (Text, TextOBJ.scale,TextOBJ.vLocation + Offset, TextOBJ.GetColour(),TextOBJ.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatchtoplayer,false, false);
			} else {
				
				Outer.Draw (AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale*Sengine.ScreenRatioUpwardsMultiplier, 1);
				Inner.Draw (AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScale* Sengine.ScreenRatioUpwardsMultiplier - (Sengine.ScreenRatioUpwardsMultiplier * 8), 1);
				SEngine.TextFunctions.DrawJustifiedText (Text, TextOBJ.scale,TextOBJ.vLocation + Offset, TextOBJ.GetColour(),TextOBJ.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false, false);
			}
		}
	}
}
