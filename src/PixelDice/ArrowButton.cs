/*
 * Draws and hit-tests a left or right cycling arrow placed at x 25, 40 units above the reference
 * screen's vertical middle. The right-pointing arrow is the same sprite mirrored by a negative
 * horizontal scale. Both arrows take the flashing colour and alpha of
 * CharacterSelect.SlowerFlashingForSelect.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace PixelDice
{
	class ArrowButton:GameObject
	{
		bool PointingRight;
		public ArrowButton(bool Direction_Right)
		{
			PointingRight = Direction_Right;
			DrawRect = new Rectangle(281,74,5,27);
			SetDrawOriginToCentre();
			scale = 5.0f;
			vLocation = new Vector2(25,(Game1.ReferenceScreenRes.Y/2)-40);
		}
		
		public bool UpdteCyclicArrow(Vector2[] MultiTouchTapArray, Vector2 Offset)
		{
			bool pressed = false;

	          for (int i = 0; i < MultiTouchTapArray.Length; i++)
	          {
	              if (!pressed)
	              {
	                  // The hit box is six units wider than the sprite rectangle, and only the
	                  // first tap that lands counts.
	                  pressed = MathStuff.CheckPointCollision(true, vLocation + Offset , scale, DrawRect.Width+6, DrawRect.Height, MultiTouchTapArray[i]);
	                  if (pressed)
	                  {
	                      // Moving the tap far off-screen consumes it, so later checks against the
	                      // same array ignore it.
	                      MultiTouchTapArray[i] = new Vector2(-10000, -10000);
	                  }
	              }
	          }
			return pressed;
		}
		public void DrawCycleArrow(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
		{
			if(!PointingRight){
			//draw normal arrow from selection draw rect only
           		 Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(scale, scale), 0, true, DrawRect, CharacterSelect.SlowerFlashingForSelect.fAlpha, new Color(new Vector3(CharacterSelect.SlowerFlashingForSelect.fRed,CharacterSelect.SlowerFlashingForSelect.fBlue, CharacterSelect.SlowerFlashingForSelect.fGreen)));
			}
			else{
				 Draw(pointspritebatch, SpriteSheet, vLocation + Offset, new Vector2(-scale, scale), 0, true, DrawRect, CharacterSelect.SlowerFlashingForSelect.fAlpha, new Color(new Vector3(CharacterSelect.SlowerFlashingForSelect.fRed,CharacterSelect.SlowerFlashingForSelect.fBlue, CharacterSelect.SlowerFlashingForSelect.fGreen)));
			}
		}
	}
}
