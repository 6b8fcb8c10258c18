/*
 * Sets up a painted hero portrait for character select. The hero type picks one of three 256x300
 * regions side by side on a sheet: Wizard, Ninja, or any other type. The portrait is placed at 20%
 * and 40% of the reference resolution. Its alpha is driven through the inherited colour update.
 * Coming from the set-up menu, the fade is replaced with all-zero alpha values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	class PaintedCharacters_ForCharacterSelect : GameObject
	{
		public PaintedCharacters_ForCharacterSelect()
		{
			DrawtoRectangle = true;

		}

		public void SetUpPaintedCharacter(HeroType herotype, bool FromSetUpMenu)
		{
			vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.2f, Game1.ReferenceScreenRes.Y * 0.4f);

			if (herotype == HeroType.Wizard)
			{
				DrawRect = new Rectangle(0, 0, 256, 300);
			}
			else if (herotype == HeroType.Ninja)
			{
				DrawRect = new Rectangle(256, 0, 256, 300);
			}
			else 
			{
				DrawRect = new Rectangle(512, 0, 256, 300);
			}

			SetDrawOriginToCentre();
			SetAlpha(false, 0.4f, 0f, 1f);
			if (FromSetUpMenu)
			{
				// This second SetAlpha call overrides the fade set just above.
				SetAlpha(false, 0f, 0f, 0f);
			}
		}

		public void UpdatePaintedCharacter(float DeltaTime)
		{
			UpdateColours(DeltaTime);
		}

		public void DrawPaintedCharacter(SpriteBatch pointspritebatch, Texture2D CharacterSheet)
		{
		}
	}
}
