/*
 * Tap hint for the first level: the hand fades in while any coin is active and nobody is tapping,
 * and fades out otherwise. UpdateTtorialHand sets bActive and the fade; DrawTutorialHand shows the
 * hand and its caption while fAlpha is above zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using System.Collections.Generic;

namespace PixelDice
{
	internal class TutorialHand : GameObject
	{
		public TutorialHand()
		{
			this.DrawRect = new Rectangle(305, 36, 16, 25);
			this.DrawOrigin = new Vector2(5f, 0.5f);
			this.scale = 16f;
			this.vLocation = new Vector2(512f, 480f);
			// Starts fully transparent, so nothing shows until an update fades it in.
			this.SetAlpha(false, 0f, 0f, 0f);
		}

		public void UpdateTtorialHand(Vector2[] MultiTouchTapArray, List<Coins> coins, float DeltaTime)
		{
			this.bActive = false;
			if (Game1.ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0)
			{
				this.vLocation = new Vector2(512f, 480f);
				foreach (Coins current in coins)
				{
					if (current.bActive)
					{
						this.bActive = true;
					}
				}
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					// Entries with negative X count as no tap, so any real tap this frame hides
					// the hand.
					if (MultiTouchTapArray[i].X >= 0f)
					{
						this.bActive = false;
					}
				}
				if (this.bActive)
				{
					this.SetAlpha(true, 0.3f, 0f, 1f);
				}
				else
				{
					this.SetAlpha(true, 0.3f, 1f, 0f);
				}
				this.UpdateColours(DeltaTime);
				if (Game1.StoryRoomActiveNow)
				{
					this.vLocation = new Vector2(650f, 520f);
				}
			}
		}

		public void DrawTutorialHand(SpriteBatch pointspritebathch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// The hand also stays hidden when coins are collected automatically.
			if (Game1.ActiveevelNow == 1 && Player.CompletedLevelsPerArea[0] == 0 && this.fAlpha > 0f && !Game1.FeatureEnabled_CoinAutoCollect)
			{
				this.Draw(pointspritebathch, SpriteSheet);
				TextFunctions.DrawJustifiedText(Localization.GetText(1988), 4f, this.vLocation + new Vector2(0f, -40f), Color.White, this.fAlpha, GameFont, pointspritebathch, true, true);
			}
		}
	}
}
