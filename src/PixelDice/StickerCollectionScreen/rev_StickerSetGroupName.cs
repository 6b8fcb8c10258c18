/*
 * Draws a set's name with a drop shadow at a given world position. Its colours update only after
 * SetToHavingStickers is called, and drawing is skipped while alpha is zero or below.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
	internal class rev_StickerSetGroupName : GameObject
	{
		private string SetName;

		private bool HasEntries;

		public rev_StickerSetGroupName(string _SetName)
		{
			SetName = _SetName;
			HasEntries = false;
			SetAlpha(false, 0.2f, 0f, 1f);
		}

		public void SetToHavingStickers()
		{
			HasEntries = true;
		}

		public void UpdateStickerSetGroupName(float DeltaTime)
		{
			if (HasEntries)
			{
				UpdateColours(DeltaTime);
			}
		}

		public void DrawStickerSetGroupName(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 ParentOrigin)
		{
			if (!(fAlpha <= 0f))
			{
				ParentOrigin = Game1.TranslateLocationToWorldOffsetandScale(ParentOrigin);
				TextFunctions.DrawTextWithDropShadow(SetName, 1f * Game1.WorldOriginandScale.Z, ParentOrigin, Color.White, fAlpha, GameFont, pointspritebatch, Game1.ScreenResolution, true, false);
			}
		}
	}
}
