/*
 * One grey label in the age column, placed 50 units below the previous one by index. Index 0 shows
 * an underscore, and single digits are padded with a leading space. The label skips its first draw
 * call and afterwards draws only while its on-screen Y lies between 200 and 820.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa.DropDownVersion
{
	class AgeObject : GameObject
	{
		string Age;
		bool SkipDrawHack;
		internal AgeObject(int Index)
		{
			if (Index < 10)
			{
				Age = " " + Index;
			}
			else
			{
				Age = "" + Index;
			}
			// This check runs after the padding and overrides it, so index 0 shows "_" rather than
			// " 0".
			if (Index == 0)
			{
				Age = "_";
			}

			SetAllColours(0.4f, 0.4f, 0.4f);



			vLocation.Y = Index * 50;
			scale = 5.0f;
			SetAlpha(false, 0.2f, 0.0f, 1.0f);
			SkipDrawHack = true;
		}

		internal void UpdqteAgeObject(float DeltaTime)
		{
			UpdateColours(DeltaTime);
		}

		internal void DrawAgeObject(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset)
		{
			if (SkipDrawHack)
			{
				SkipDrawHack = false;
			}
			else
			{
				// Example: label 5 at Y 250 draws with offset 0, but with offset -100 it sits at
				// 150 and is culled.
				if (((Offset.Y + vLocation.Y) > 200) && (Offset.Y + vLocation.Y < (4.0f * 200) + 20))
				{
					TextFunctions.DrawTextWithDropShadow(Age, scale, vLocation + Offset, GetColour(), fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
				}
			}
		}
	}
}
