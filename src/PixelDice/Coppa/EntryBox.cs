/*
 * The tappable box that shows the entered age. Update reports a tap inside the box while the frame
 * is at rest, and advances a blink timer while no age is set. Drawing is split so CoppaManager can
 * draw a black shadow first, then the input widgets, then the box face and its text through
 * PostEntryBox. MainString is a static buffer written by the keypad and the drag list. The box
 * reads it only to choose between a pulsing question mark and a blinking underscore; otherwise it
 * shows CurrentAge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa
{
	class EntryBox : GameObject
	{
		Vector2 vScale;
		GameObject AlphaCycle;



		float CurorTimer;

		/// <summary>
		/// Empty until an input writes to it; empty together with no age gives the pulsing "?".
		/// </summary>
		internal static string MainString = "";

		internal EntryBox()
			: base()
		{
			
			DrawRect = Game1.WhitePixelRect;
			SetDrawOriginToCentre();
			// The width scales with screen ratio, and the hit test in update uses the same vScale,
			// so taps match the drawn face.
			vScale = new Vector2(200 * Game1.ScreenRationReductionMultiplier.Y, 100);
			vLocation = new Vector2(512, 220);
			AlphaCycle = new GameObject();
		}

		internal bool UpdateEntryBox(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
		{
			bool Return = false;

			AlphaCycle.AlphaCycle(1.0f, 0.6f, 0.2f);
			AlphaCycle.UpdateColours(DeltaTime);

			if (Offset.Y == 0.0f)
			{
				if (MultiTouchTapArray[0].X > 0)
				{
					Return = MathStuff.CheckPointCollision(true, vLocation, 1.0f, vScale.X, vScale.Y, MultiTouchTapArray[0]);
				}
			}

			if (CoppaManager.CurrentAge == -1)
			{
				// The timer runs only while no age is set and resets to zero as soon as one is.
				CurorTimer += DeltaTime * 1.8f;
			}
			else
			{
				CurorTimer = 0.0f;
			}

			return Return;
		}

		internal void DrawEntryBox(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// The shadow is drawn in black, offset 10 right and 10 down from the face.
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(10,10), vScale, 0.0f, true, DrawRect, fAlpha, Color.Black);
		}

		internal void PostEntryBox(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, SpriteFont GameFont)
		{

			string ToDraw = "" + CoppaManager.CurrentAge;
			bool DrawCursor = true;
			float Alpha = 1.0f;

			if (CoppaManager.CurrentAge == -1 && MainString.Length == 0)
			{
				Alpha = AlphaCycle.fAlpha;
				ToDraw = "?";
			}
			else if (CoppaManager.CurrentAge == -1)
			{
				ToDraw = "_";

				// Cursor blink: the timer rises 1.8 a second, so val rises 18 a second. Remainders
				// 8 and 9 hide the underscore, so it is off for 2/10 of each cycle of about 0.56
				// s.
				int val = (int)(CurorTimer * 10.0f);
				if ((val % 10) > 7)
				{
					DrawCursor = false;
				}
			}
			
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, vScale, 0.0f, true, DrawRect, fAlpha, GetColour());
			if (DrawCursor == true)
			{
				TextFunctions.DrawJustifiedText(ToDraw, 9.0f, vLocation + Offset + new Vector2(0,6), Color.Black, Alpha, GameFont, pointspritebatch, false, false);
			}
		}
	}
}
