/*
 * Holds one offset manager for sliding the shop view on and off the screen. The manager is created
 * only in SetUp, and the null checks let Update and LerpOffscreen be called before it without
 * failing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	class ShopLerper
	{

		public Lerp_OffsetManager lerpoffsetmanager;

		public void SetUp()
			{

			lerpoffsetmanager = new Lerp_OffsetManager();
			// Starts a lerp from one screen height above and forces it to finish at once, so the
			// offset begins at its end point without a visible slide. Speed 2 then applies to
			// later moves.
			lerpoffsetmanager.LerpOnScreenToTargetPointZero(new Vector2(0, -Game1.ReferenceScreenRes.Y));
			lerpoffsetmanager.ForceLerpToCOmplete();
			lerpoffsetmanager.SetLerpSpeed(2);
		}


		public void Update(float DeltaTime)
			{
			if (lerpoffsetmanager != null)
				{
				lerpoffsetmanager.UpdateLerp(DeltaTime);
				}

			}

		public void LerpOffscreen()
			{

			if (lerpoffsetmanager != null)
				{
				lerpoffsetmanager.LerpOffScreen(true,false);
				}

			}
	}
}
