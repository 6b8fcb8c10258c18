/*
 * Plays the title sequence. After a short pause a logo drops from the top and slows as it falls. A
 * flashing prompt then waits for a tap, the back button or a six-second timeout. The logo then
 * flies back up while the background fades, and NextMenuState switches to Quests once the
 * background alpha reaches zero. ExitTitleScreen unloads the content manager that supplied
 * TitleScreenImage, so it belongs after the last draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;

namespace PixelDice
{
	public class TitleScreen
	{
		private FramedButton TapToPlay;

		/// <summary>
		/// The logo's falling speed in units per second. It drops by 5 each second and never goes
		/// below 8.
		/// </summary>
		private float speed = 900f;

		private GameObject TitleImageObject;

		internal static Texture2D TitleScreenImage;

		private float ScreenTimer;

		private GameObject PersectiveLogo;

		public bool ScreenTrabsitionOffScreen;

		private LerpHandler_Float TapToSTartY;

		public TitleScreen(ContentManager SplashMngr)
		{
			TitleScreenImage = SplashMngr.Load<Texture2D>("TitleScreen");
			this.TapToSTartY = new LerpHandler_Float();
			this.TapToSTartY.SetLerp(true, 0f, 300f, 1f);
			if (Game1.ScreenHeading != null)
			{
				Game1.ScreenHeading.ForceOffScreen();
			}
			this.TitleImageObject = new GameObject();
			this.TitleImageObject.DrawRect = new Rectangle(0, 500, 1024, 524);
			this.TitleImageObject.SetDrawOriginToCentre();
			this.TitleImageObject.scale = 0f;
			this.TitleImageObject.vLocation = Game1.ReferenceScreenRes * 0.5f;
			// Scales the 524-high source image so its height fills the reference screen height.
			this.TitleImageObject.scale = Game1.ReferenceScreenRes.Y / 524f;
			this.PersectiveLogo = new GameObject();
			this.PersectiveLogo.DrawRect = new Rectangle(0, 382, 1024, 116);
			this.PersectiveLogo.DrawtoRectangle = true;
			this.PersectiveLogo.DrawOrigin = new Vector2(512f, 116f);
			this.PersectiveLogo.scale = 1f;
			this.PersectiveLogo.vLocation = Game1.ReferenceScreenRes * 0.5f;
			// The logo starts at Y = -10, with its origin on its bottom edge, so it begins just
			// above the top of the screen.
			this.PersectiveLogo.vLocation.Y = -10f;
			Console.WriteLine();
		}

		public void UpdateTitleScreen(float DeltaTime, ref MenuState NextMenuState, Vector2[] MultiTouchTapArray, Player localplayer)
		{
			this.ScreenTimer += DeltaTime;
			// Nothing moves for the first 0.3 seconds.
			if (this.ScreenTimer > 0.3f)
			{
				if (!this.ScreenTrabsitionOffScreen)
				{
					this.PersectiveLogo.vLocation.Y = this.PersectiveLogo.vLocation.Y + this.speed * DeltaTime;
					this.speed -= DeltaTime * 5f;
					if (this.speed < 8f)
					{
						this.speed = 8f;
					}
					// The prompt appears only when the logo is past 140 and at least 1.1 seconds
					// have passed. At about 900 units per second the logo covers those 150 units
					// in well under a second, so the time check usually decides.
					if (this.PersectiveLogo.vLocation.Y > 140f && this.ScreenTimer > 1.1f)
					{
						this.TapToSTartY.UpdateLerpHandler(DeltaTime);
						if (MultiTouchTapArray[0].X > 0f || localplayer.playerinput.BackbuttonPressed || this.ScreenTimer > 6f)
						{
							if (!this.ScreenTrabsitionOffScreen)
							{
								this.ScreenTrabsitionOffScreen = true;
								this.TapToSTartY.SetLerp(false, 400f, 0f, 2f);
								this.TitleImageObject.SetAlpha(false, 0.2f, 1f, 0f);
								Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
							}
						}
					}
					// Stops the logo at 150.
					if (this.PersectiveLogo.vLocation.Y > 150f)
					{
						this.PersectiveLogo.vLocation.Y = 150f;
					}
				}
				else
				{
					this.TitleImageObject.UpdateColours(DeltaTime);
					this.TapToSTartY.UpdateLerpHandler(DeltaTime * 1.5f);
					// While leaving, the logo rises at 9000 units per second and the prompt lerp
					// runs 1.5 times faster.
					this.PersectiveLogo.vLocation.Y = this.PersectiveLogo.vLocation.Y - DeltaTime * 6000f * 1.5f;
					if (this.TitleImageObject.fAlpha <= 0f)
					{
						NextMenuState = MenuState.Quests;
					}
				}
			}
		}

		public void ExitTitleScreen(ContentManager SplashMngr)
		{
			SplashMngr.Unload();
		}

		public void DrawTitleScreen(SpriteBatch spritebatch, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			// The background is never drawn below a scale of 1.
			this.TitleImageObject.Draw(spritebatch, TitleScreen.TitleScreenImage, this.TitleImageObject.vLocation, 
				(this.TitleImageObject.scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y * 1024f < 1024f) ? 1f : (this.TitleImageObject.scale * Game1.ScreenRationReductionMultiplier.Y), 0f, true);
			this.PersectiveLogo.Draw(spritebatch, TitleScreen.TitleScreenImage, this.PersectiveLogo.vLocation, this.PersectiveLogo.scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true);
			TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1971), 3f, new Vector2(512f, 730f + this.TapToSTartY.Value), Color.Gray, 1f * CharacterSelect.MidFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
		}
	}
}
