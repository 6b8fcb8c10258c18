/*
 * Draws the title screen image as a faint, centred backdrop behind the age screen. The constructor
 * sets the scale so that the 524-high source region matches the reference screen height. The draw
 * call then multiplies that scale by the screen ratio reduction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa
{
	class BackGroundManager
	{
		private GameObject TitleImageObject;

		internal BackGroundManager()
		{
			TitleImageObject = new GameObject();
			TitleImageObject.DrawRect = new Rectangle(0, 500, 1024, 524);
			TitleImageObject.SetDrawOriginToCentre();

			TitleImageObject.scale = 0.0f;

			TitleImageObject.vLocation = Game1.ReferenceScreenRes * 0.5f;

			// Ratio of the reference height to the 524-pixel source region height, so the image
			// fills the reference height before screen ratio scaling.
			TitleImageObject.scale = Game1.ReferenceScreenRes.Y / 524.0f;

			TitleImageObject.fAlpha = 0.3f;
			TitleImageObject.fTargetAlpha = 0.3f;
		}

		internal void DrawBackgrounManager(SpriteBatch spritebatch)
		{
			TitleImageObject.Draw(spritebatch, TitleScreen.TitleScreenImage, TitleImageObject.vLocation, TitleImageObject.scale * Game1.ScreenRationReductionMultiplier.Y, 0.0f, true);
			
		}
	}
}
