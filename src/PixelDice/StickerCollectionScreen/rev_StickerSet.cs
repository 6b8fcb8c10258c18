/*
 * Lays out, updates and draws one row of up to five rev_Sticker entries and tracks whether the
 * whole row has been collected. SetUpIndividualSticker adds entries in order. TradeIn,
 * SetUpComplete and SetUpSize read all five slots without null checks, so they need a full row.
 * SetUpSize must run before drawing, as it assigns each sticker's position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
	internal class rev_StickerSet
	{
		private rev_Sticker[] stickers;

		public int StickersMade;

		public Vector2 StickerCollectiveWidthsAndHeight;

		private static float HorizontalBetweenStickerPad;

		public bool SetIsComplete;

		public rev_StickerSet()
		{
			HorizontalBetweenStickerPad = 2f;
			stickers = new rev_Sticker[5];
			StickersMade = 0;
			StickerCollectiveWidthsAndHeight = Vector2.Zero;
			SetIsComplete = false;
		}

		public void SetUpIndividualSticker(int MonsterIDForSticker, Player localplayer)
		{
			// A sixth or later call is ignored.
			if (StickersMade < 5)
			{
				stickers[StickersMade] = new rev_Sticker(MonsterIDForSticker, localplayer, StickersMade);
				StickersMade++;
			}
		}

		public void TradeIn(Player localplayer)
		{
			for (int i = 0; i < stickers.Length; i++)
			{
				if (stickers[i].CollectedNumber > 0)
				{
					stickers[i].CollectedNumber--;
					localplayer.MonsterStickersCollected[stickers[i].MonsterArrayID]--;
					// After both counts drop by one, the player's count is forced to match the
					// sticker's, so the sticker's count wins if the two differed.
					if (stickers[i].CollectedNumber != localplayer.MonsterStickersCollected[stickers[i].MonsterArrayID])
					{
						localplayer.MonsterStickersCollected[stickers[i].MonsterArrayID] = (sbyte)stickers[i].CollectedNumber;
					}
				}
			}
		}

		public bool SetUpComplete()
		{
			// Returns true only on the call where all five counts are first seen positive. After
			// that SetIsComplete stays set and later calls return false.
			bool newlyComplete = true;
			for (int i = 0; i < stickers.Length; i++)
			{
				if (stickers[i].CollectedNumber <= 0)
				{
					newlyComplete = false;
				}
			}
			if (newlyComplete && !SetIsComplete)
			{
				SetIsComplete = true;
			}
			else
			{
				newlyComplete = false;
			}
			return newlyComplete;
		}

		public void SetUpSize()
		{
			StickerCollectiveWidthsAndHeight = Vector2.Zero;
			for (int i = 0; i < stickers.Length; i++)
			{
				if (StickerCollectiveWidthsAndHeight.Y < stickers[i].DrawRect.Height)
				{
					StickerCollectiveWidthsAndHeight.Y = stickers[i].DrawRect.Height;
				}
			}
			StickerCollectiveWidthsAndHeight.Y += rev_StickerFrame_SingleSticker.SingleStickerFramePad.Y * 2f;
			for (int j = 0; j < stickers.Length; j++)
			{
				// Each sticker's centre sits half its width plus the pad past the running edge.
				// Example with width 16, pad 1 and gap 2: the centres are at 9 and 29, and X ends
				// at 40.
				StickerCollectiveWidthsAndHeight.X += stickers[j].DrawRect.Width * 0.5f + rev_StickerFrame_SingleSticker.SingleStickerFramePad.X;
				stickers[j].SetPosition(StickerCollectiveWidthsAndHeight.X, StickerCollectiveWidthsAndHeight.Y);
				StickerCollectiveWidthsAndHeight.X += stickers[j].DrawRect.Width * 0.5f + rev_StickerFrame_SingleSticker.SingleStickerFramePad.X;
				StickerCollectiveWidthsAndHeight.X += HorizontalBetweenStickerPad;
			}
		}

		public void ActivateNewSticker(int MonsterIDForNewSticker)
		{
			for (int i = 0; i < stickers.Length; i++)
			{
				if (stickers[i] != null && stickers[i].MonsterArrayID == MonsterIDForNewSticker)
				{
					stickers[i].BeginNewStickerTransition();
				}
			}
		}

		public bool UpdateStickerSet(Vector2 LocationOfParent, float DeltaTime)
		{
			bool result = false;
			for (int i = 0; i < stickers.Length; i++)
			{
				if (stickers[i] != null)
				{
					bool revealComplete = stickers[i].UpdateSticker(DeltaTime, LocationOfParent + new Vector2(HorizontalBetweenStickerPad, 0f));
					// Completion is checked only when a sticker's reveal finishes. The sound
					// therefore plays, and true is returned, once: in the frame a reveal finishes
					// with all five collected.
					if (!SetIsComplete && revealComplete && SetUpComplete())
					{
						Game1.PlaySpecificSoundEffect(SoundEffectType.InGameDouble);
						result = true;
					}
				}
			}
			return result;
		}

		public void DrawStickerSet(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 LocationOfParent, SpriteBatch pointspritebatchtoplayer)
		{
			for (int i = 0; i < stickers.Length; i++)
			{
				if (stickers[i] != null)
				{
					stickers[i].DrawSTicker(pointspritebatch, SpriteSheet, GameFont, LocationOfParent + new Vector2(HorizontalBetweenStickerPad, 0f), pointspritebatchtoplayer);
				}
			}
		}
	}
}
