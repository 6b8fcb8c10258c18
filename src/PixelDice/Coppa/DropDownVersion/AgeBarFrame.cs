/*
 * A bar made from the white pixel, anchored at its top edge, whose height grows each update until
 * it reaches 800. Its width stays 100. The first update replaces the starting location with a
 * fixed one centred at X 512.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa.DropDownVersion
{
	class AgeBarFrame : GameObject
	{
		Vector2 vscale;

		internal AgeBarFrame()
		{
			vscale = new Vector2(100 , 768);
			DrawRect = Game1.WhitePixelRect;
			SetDrawOriginToCentre();
			DrawOrigin.Y = 0;
			vscale.Y = 0.0f;

			vLocation = new Vector2(300, 150);

		}

		internal void UpdateBarFrame(float DeltaTime)
		{
			vLocation = new Vector2(512, 260);
			if (vscale.Y < 200 * 4.0f)
			{
				// The bar grows at 2500 units a second, so it reaches 800 in about 0.32 s; the
				// last step can overshoot 800.
				vscale.Y += DeltaTime * 500 * 5.0f;
			}
		}

		internal void DrawBarFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			Draw(pointspritebatch, SpriteSheet, vLocation, vscale, 0.0f, true, DrawRect, 1.0f, GetColour());
		}
	}
}
