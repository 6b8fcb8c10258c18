/*
 * Builds a random cluster of white wind sprites over one character and runs them as a group. The
 * constructor makes between five and nine items, because Random.Next leaves out its upper bound.
 * Each item starts at the character's location and sways within half of the character's scaled
 * width. Update, fade-out and draw each pass the call on to every item.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.Specials.WhiteWind
{
	class WhiteWindEffectGroupManager
	{
		WhiteWindItem[] whitewindset;

		public WhiteWindEffectGroupManager(SmartObject Character)
		{
			whitewindset = new WhiteWindItem[Game1.Rnd.Next(5, 10)];

			for (int i = 0; i < whitewindset.Length; i++)
			{
				whitewindset[i] = new WhiteWindItem(Character.vLocation, Character.DrawRect.Width * Character.scale);
			}
		}

		public void UpdateWhiteWIndGroup(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			for (int i = 0; i < whitewindset.Length; i++)
			{
				whitewindset[i].UpdateWhiteWindItem(DeltaTime);
			}
		}

		public void SetFadeOut()
		{
			for (int i = 0; i < whitewindset.Length; i++)
			{
				whitewindset[i].SetAlpha(true, 0.4f, 0f, 0);
			}
		}

		public void DrawWhiteWindGroup(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			for(int i = 0; i < whitewindset.Length; i++)
			{
				whitewindset[i].DrawWhiteWind(pointspritebatch, SpriteSheet);
			}
		}
	}
}
