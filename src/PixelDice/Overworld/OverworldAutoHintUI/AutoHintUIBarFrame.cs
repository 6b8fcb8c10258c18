/*
 * Draws the framed "SELECT:" bar at the top of the overworld hint UI and swallows taps that land
 * on it. The constructor gives it a centred draw origin, so vLocation (700, 20) is the bar's
 * centre and its 800 by 120 size spans x 300 to 1100. Drawing lays a pale blue rectangle under a
 * blue one that is 10 smaller in each dimension, which leaves a 5-unit pale border on each side.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice.Overworld.OverworldAutoHintUI
{
	class AutoHintUIBarFrame : GameObject
	{
		/// <summary>
		/// Holds only the pale border colour, which is read back through GetColour when drawing.
		/// </summary>
		GameObject PaleBlue;
		
		Vector2 VectorScale;
		
			
		public AutoHintUIBarFrame()
		{	
			PaleBlue = new GameObject();
			PaleBlue.SetAllColours(FramedButton.MainButtonColourPaleBlue.X,FramedButton.MainButtonColourPaleBlue.Y,FramedButton.MainButtonColourPaleBlue.Z);
			
			
			
			SetAllColours(FramedButton.MainButtonColourBlue.X,FramedButton.MainButtonColourBlue.Y,FramedButton.MainButtonColourBlue.Z);
			
			DrawRect = Game1.WhitePixelRect;
			
			SetDrawOriginToCentre();
			
			vLocation = new Vector2(700f, 20f);
			
			VectorScale = new Vector2(800f, 120f);
		}
		
		/// <summary>
		/// A tap counts as on the bar when X is above 300 (the bar's left edge) and Y is above 90 +
		/// Offset.Y. Such a tap is moved to (-10000, -1000), far off screen, so later handlers
		/// don't react to it. With Offset.Y = 0, a tap at (400, 50) is cancelled and one at (200,
		/// 50) is kept. Both arrays are changed in place, so the caller's arrays change too.
		/// </summary>
		public void CancelAllInputsOnBar(Vector2[] MultiTouchTapArray, Vector2[] ReleaseTapArray, Vector2 Offset)
		{	
			for(int x = 0; x < MultiTouchTapArray.Length; x++)
			{	if(MultiTouchTapArray[x].X > 300f && MultiTouchTapArray[x].Y < 90f + Offset.Y)
				{	MultiTouchTapArray[x] = new Vector2(-10000f, -1000f);
				}
			}
			
			for(int x = 0; x < ReleaseTapArray.Length; x++)
			{	if(ReleaseTapArray[x].X > 300f && ReleaseTapArray[x].Y < 90f + Offset.Y)
				{	ReleaseTapArray[x] = new Vector2(-10000f, -1000f);
				}
			}
		}

		public void DrawAutoHintUIFrame(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
		{	Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, VectorScale, 0f, true, DrawRect, 1f ,    PaleBlue.GetColour());
			Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset, VectorScale - new Vector2(10f, 10f), 0f, true, DrawRect, 1f , GetColour());
			
			// The label position is offset by the same Offset as the frame, so it moves with the
			// bar.
			TextFunctions.DrawJustifiedText("SELECT:", 4f, new Vector2(400f, 45f) + Offset, Color.White, 1f, GameFont, pointspritebatchtoplayer, true, true);
		}
	}
}
