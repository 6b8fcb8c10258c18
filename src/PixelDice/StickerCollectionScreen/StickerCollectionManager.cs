/*
 * Forwards update and draw to a rev_StickerCollectionManager built in the constructor, and turns a
 * back press into a fade back to the menu. Exiting latches on the first back press, so the list
 * reset, fade and state change are requested only once. From then on, every update clears
 * Game1.CancelNextTapRelease.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
	internal class StickerCollectionManager
	{
		private rev_StickerCollectionManager stickercollectionmanager;

		private bool Exiting;

		public static int temp = 1;

		public static int highestTier;

		public static int highestSet;

		private StickerObject[] stickerobjects;

		private StickerObject[] stickerSet;

		private List<StickerObject> stickerList;

		public int totalSetHeight;

		public int totalSetWidth;

		public StickerCollectionManager(Player localplayer, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont)
		{
			stickercollectionmanager = new rev_StickerCollectionManager(localplayer, scrollingbackgroundformenu, GameFont);
		}

		public void UpdateStickerCollectionManager(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance, Vector2[] ReleaseTapArray, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont, Player localplayer, Vector2[] MultTouchTouchLocations)
		{
			bool backPressed = stickercollectionmanager.UpdateStickerCollectionManager(DeltaTime, Game1Instance.DragActive, Game1Instance.DragVectorThisFrame, MultiTouchTapArray, scrollingbackgroundformenu, Game1Instance, ReleaseTapArray, GameFont, localplayer, MultTouchTouchLocations);
			if (!Exiting && backPressed)
			{
				// The tower's sticker list is emptied on leaving, so the next visit starts from an
				// empty list.
				StickerCollectedDuringCurrentTower.StickerIDs_CollectedInLastTower = new List<int>();
				Game1.screenfade.BeginFade(true);
				Game1.nextgamestate = GameState.Menu;
				Exiting = true;
				Game1.ResetVertical = true;
			}
			if (Exiting)
			{
				Game1.CancelNextTapRelease = false;
			}
		}

		public void DrawStickerCollectionManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, ScrollingBackground scrollingbackgroundformenu, SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer)
		{
			// The background is drawn first so the collection draws over it.
			scrollingbackgroundformenu.DrawScrollingBackGround(pointspritebatch, SpriteSheet);
			stickercollectionmanager.DrawStickerCollectionmanager(pointspritebatch, SpriteSheet, GameFont, HUDSheet, pointspritebatchtoplayer);
		}
	}
}
