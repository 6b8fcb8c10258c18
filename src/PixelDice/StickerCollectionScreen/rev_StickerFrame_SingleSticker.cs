/*
 * Draws a black backing panel beneath one sticker, with a rev_StickerCounter showing how many
 * copies are held. SetPlacement must run before drawing, since it sets the panel size and its
 * offset below the sticker.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
	internal class rev_StickerFrame_SingleSticker : GameObject
	{
		internal static float TextAreaHeight = 10f;

		internal static Vector2 SingleStickerFramePad = Vector2.One;
		private float VerticalOffsetFromParentSticker;

		private Vector2 vectorScale;

		private rev_StickerCounter stickercounter;

		public rev_StickerFrame_SingleSticker(int CountOfStickersCollected)
		{
			SetAllColours(0f, 0f, 0f);
			stickercounter = new rev_StickerCounter();
		}

		public void SetPlacement(float HighestMonsterHeight, Vector2 ThisMonsterSize)
		{
			// Example: a tallest monster of 20 and this one at 16×12 give a size of (16, 6 + 10 +
			// 10 = 26) and an offset of 10 + 10 = 20.
			vectorScale = new Vector2(ThisMonsterSize.X, ThisMonsterSize.Y * 0.5f + HighestMonsterHeight * 0.5f + TextAreaHeight);
			VerticalOffsetFromParentSticker = TextAreaHeight + HighestMonsterHeight * 0.5f;
		}

		public void UpdateSingleStickerFrame(float DeltaTime, int CollectedNumber)
		{
			stickercounter.UpdateStickerCounter(DeltaTime, CollectedNumber);
		}

		public void DrawStickerFrame_SingleSticker(Vector2 StickerLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, int CollectedNumber)
		{
			Vector2 frameAnchor = Game1.TranslateLocationToWorldOffsetandScale(StickerLocation + new Vector2(0f, VerticalOffsetFromParentSticker + SingleStickerFramePad.Y));
			// Origin (0.5, 1) pins the panel's bottom centre to the anchor. The pad is added on
			// both sides, so with a pad of one the panel is 2 units wider and taller than
			// vectorScale.
			Draw(pointspritebatch, SpriteSheet, frameAnchor, (vectorScale + SingleStickerFramePad * 2f) * Game1.WorldOriginandScale.Z, 0f, true, Game1.WhitePixelRect, 0.2f, GetColour(), new Vector2(0.5f, 1f));
			stickercounter.DrawStickerCounter(pointspritebatch, GameFont, frameAnchor, CollectedNumber);
		}
	}
}
