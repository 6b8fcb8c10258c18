/*
 * Wraps one rev_StickerSet in a framed panel with its group name, a completion effect and
 * tap-to-select for trade-up. vLocation is the panel centre, and LeftHandSide (half the width)
 * shifts it to the left edge the sticker row is laid out from. SetSize must run after stickers are
 * added, since it fixes Size and the layout offsets. UpdateStickerFrame then reports a tap on a
 * completed set, and drawing follows the trade-up screen's vertical lerp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
	internal class rev_StickerSetFrame : GameObject
	{
		public rev_StickerSet stickerset;

		public bool StickerSetHasStickers;

		public Vector2 Size;

		private Vector2 LeftHandSide;

		private static int HorizontalPad = 2;

		private static int VerticalPad = 2;

		private Vector2 DrawOffsetForTextSize;

		private rev_StickerSetGroupName SetName;

		private NewStickerSetComplete newsetcomplete;

		private Vector2 WhiteUnderLayScale;

		public bool SelectedForTradeUp;

		public rev_StickerSetFrame(int Tier, int Set, Player localplayer)
		{
			SetName = new rev_StickerSetGroupName(rev_StickerGroupName.GetStickerGroupName(Tier, Set));
			stickerset = new rev_StickerSet();
			StickerSetHasStickers = false;
			Size = Vector2.Zero;
		}

		public void SetUpIndividualSticker(int MonsterID, Player localplayer)
		{
			StickerSetHasStickers = true;
			stickerset.SetUpIndividualSticker(MonsterID, localplayer);
			// The name label starts animating its colours only when the player's count for this
			// monster is zero or more.
			if (localplayer.MonsterStickersCollected[MonsterID] >= 0)
			{
				SetName.SetToHavingStickers();
			}
		}

		public void TradeIn(Player localplayer)
		{
			stickerset.TradeIn(localplayer);
		}

		public bool CheckStickerSetComplete()
		{
			bool result = false;
			if (StickerSetHasStickers)
			{
				result = stickerset.SetUpComplete();
			}
			return result;
		}

		public void SetSize()
		{
			stickerset.SetUpSize();
			// Example with a row of (100, 22), pads of 2 and a ratio of 1: Size becomes (104, 26 +
			// 20 = 46), the underlay height 36 and the text offset 5.
			float x = stickerset.StickerCollectiveWidthsAndHeight.X + HorizontalPad * 2;
			float y = stickerset.StickerCollectiveWidthsAndHeight.Y;
			Size = new Vector2(x, y);
			Size.Y += VerticalPad * Game1.ScreenRatioUpwardsMultiplier.Y * 2f;
			WhiteUnderLayScale = Size;
			WhiteUnderLayScale.Y += rev_StickerFrame_SingleSticker.TextAreaHeight;
			Size.Y += rev_StickerFrame_SingleSticker.TextAreaHeight * 2f;
			DrawOffsetForTextSize = new Vector2(0f, rev_StickerFrame_SingleSticker.TextAreaHeight * 0.5f);
			LeftHandSide = new Vector2(Size.X * 0.5f, 0f);
		}

		public void ActivateNewSticker(int MonsterIDForNewSticker)
		{
			stickerset.ActivateNewSticker(MonsterIDForNewSticker);
		}

		public bool UpdateStickerFrame(float DeltaTime, Vector2[] ReleaseTapArray)
		{
			bool result = false;
			bool setCompleted = stickerset.UpdateStickerSet(vLocation - LeftHandSide, DeltaTime);
			if (setCompleted)
			{
				// A fresh completion effect replaces any earlier one and is updated every frame
				// afterwards.
				newsetcomplete = new NewStickerSetComplete();
			}
			if (newsetcomplete != null)
			{
				newsetcomplete.UpdateNewStickerSetComplete(DeltaTime);
			}
			SetName.UpdateStickerSetGroupName(DeltaTime);
			// A tap counts only on a populated, completed set, when a release exists (negative X
			// means none), it falls inside the panel and no trade-up is running.
			if (StickerSetHasStickers && stickerset.SetIsComplete && ReleaseTapArray[0].X >= 0f && MathStuff.CheckPointCollision(true, Game1.TranslateLocationToWorldOffsetandScale(vLocation), Game1.WorldOriginandScale.Z, Size.X, Size.Y, ReleaseTapArray[0]) && !TradeUp.TradeUpController.TradeUpIsActive)
			{
				result = true;
				// The release is moved far off-screen so that other handlers this frame do not
				// also react to it.
				ReleaseTapArray[0] = new Vector2(-10000f, -10000f);
			}
			return result;
		}

		public void DrawStickerSetFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer)
		{
			Vector2 zero = Vector2.Zero;
			// The selected set follows its own trade-up lerp, and all others follow the shared
			// one.
			zero = ((!SelectedForTradeUp) ? new Vector2(0f, TradeUp.TradeUpController.VerticalLerperForTradeUpScreen.Value) : new Vector2(0f, TradeUp.TradeUpController.VerticalLerperForSelectedSetInTradeUpScreen.Value));
			if (SelectedForTradeUp)
			{
				Draw(pointspritebatch, SpriteSheet, Game1.TranslateLocationToWorldOffsetandScale(vLocation + DrawOffsetForTextSize + zero), WhiteUnderLayScale * Game1.WorldOriginandScale.Z, 0f, true, Game1.WhitePixelRect, 0.5f * CharacterSelect.FastFlashingLessExtreme.fRed, Color.YellowGreen, new Vector2(0.5f, 0.5f));
			}
			else if (stickerset.SetIsComplete)
			{
				Draw(pointspritebatch, SpriteSheet, Game1.TranslateLocationToWorldOffsetandScale(vLocation + DrawOffsetForTextSize + zero), WhiteUnderLayScale * Game1.WorldOriginandScale.Z, 0f, true, Game1.WhitePixelRect, 0.2f, GetColour(), new Vector2(0.5f, 0.5f));
				// An inner green rectangle one unit smaller than the outer one leaves a thin
				// border in the frame colour.
				Draw(pointspritebatch, SpriteSheet, Game1.TranslateLocationToWorldOffsetandScale(vLocation + DrawOffsetForTextSize + zero), (WhiteUnderLayScale - new Vector2(1f, 1f)) * Game1.WorldOriginandScale.Z, 0f, true, Game1.WhitePixelRect, 0.2f, new Color(0.3f, 1f, 0.3f), new Vector2(0.5f, 0.5f));
			}
			else
			{
				Draw(pointspritebatch, SpriteSheet, Game1.TranslateLocationToWorldOffsetandScale(vLocation + DrawOffsetForTextSize + zero), WhiteUnderLayScale * Game1.WorldOriginandScale.Z, 0f, true, Game1.WhitePixelRect, 0.2f, GetColour(), new Vector2(0.5f, 0.5f));
			}
			stickerset.DrawStickerSet(pointspritebatch, SpriteSheet, GameFont, vLocation + zero - LeftHandSide, pointspritebatchtoplayer);
			// The name is placed from the left edge, half the panel height minus 1.2 above the
			// centre.
			SetName.DrawStickerSetGroupName(pointspritebatch, GameFont, vLocation + zero - (LeftHandSide + new Vector2(0f, Size.Y * 0.5f - 1.2f)));
			if (newsetcomplete != null)
			{
				newsetcomplete.DrawNewStickerSetComplete(GameFont, pointspritebatchtoplayer);
			}
		}
	}
}
