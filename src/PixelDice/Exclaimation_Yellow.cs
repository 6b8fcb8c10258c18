/*
 * Draws a gold exclamation sprite through one shared static GameObject. SetUpExclaimation_Yellow
 * must run once to set its source rect, scale, colour and centred origin. UpdateExlaim then cycles
 * its alpha each frame, and DrawExclaim draws it at any given location.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	class Exclaimation_Yellow
	{
		static GameObject Exclaim = new GameObject();

		internal static void SetUpExclaimation_Yellow()
		{
			Exclaim.DrawRect = new Rectangle(209, 17, 2, 8);
			Exclaim.DrawtoRectangle = true;
			Exclaim.scale = 3.0f;
			Exclaim.SetColoursToXNAColours(false, Color.Goldenrod);
            Exclaim.SetDrawOriginToCentre();
		}

		internal static void UpdateExlaim(float DeltaTime)
		{
			Exclaim.AlphaCycle(0.1f, 0.9f, 0.3f);
			Exclaim.UpdateColours(DeltaTime);
		}

		internal static void DrawExclaim(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 DrawLocation, float scaleToDraw)
		{
			Exclaim.Draw(pointspritebatch, SpriteSheet, DrawLocation, scaleToDraw, 0.0f, true);
		}

	}
}
