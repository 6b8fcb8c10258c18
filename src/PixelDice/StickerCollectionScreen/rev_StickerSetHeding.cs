/*
 * Draws a heading string with a drop shadow at its location (10, 10) plus a caller offset, scaled
 * by world zoom and tinted with its own colour and alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
	internal class rev_StickerSetHeding : GameObject
	{
		private string Heading;

		public rev_StickerSetHeding()
		{
			Heading = "Null";
			vLocation = new Vector2(10f, 10f);
		}

		public void DrawHeading(SpriteBatch pointspritebatch, Vector2 Offset, SpriteFont GameFont)
		{
			TextFunctions.DrawTextWithDropShadow(Heading, scale * Game1.WorldOriginandScale.Z, Game1.TranslateLocationToWorldOffsetandScale(vLocation + Offset), GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ScreenResolution, true, false);
		}
	}
}
