/*
 * Runs the screen shown after an online request fails: a message panel, character portraits, an
 * error button and a cancel button. ErrorScreenController creates every part in SetUpErrorSCreen,
 * advances them in UpdateErrorSCreen and draws them in DrawErrorSCreen, so setup must come first.
 * A cancel tap sends every part off screen and raises Game1.OverlayExiting. ErrorInfo picks the
 * message from Game1.AmazonErrorString, the overlay mode and how many times an error message has
 * been set up.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
namespace PixelDice
{
	class ErrorScreenController
	{
		DiceSmasherCancelButton cancelbutton;
		InternetErrorButton errorButton;

		MonsterHunter_CharacterPortraitManager characterportraitmanager;
		ErrorInfo errorInfo;

		ShopLerper shoplerper;

		/// <summary>
		/// Builds fresh parts on each call, so reopening the screen restarts the lerps and picks a
		/// new message.
		/// </summary>
		public void SetUpErrorSCreen(Hero hero, SpriteFont GameFont, Player localplayer)
		{
			errorButton = new InternetErrorButton();
			errorButton.SetUpErrorButton(localplayer);

			characterportraitmanager = new MonsterHunter_CharacterPortraitManager();
			characterportraitmanager.SetUpMonsterHunterPortraits(hero, true, 620);
			characterportraitmanager.SetUpErrorPortraits();

			errorInfo = new ErrorInfo();
			errorInfo.SetUpNewErrorInfo(GameFont);

			shoplerper = new ShopLerper();
			shoplerper.SetUp();


			cancelbutton = new DiceSmasherCancelButton();
			cancelbutton.SetUpBackButton(localplayer);
		}

		public void UpdateErrorSCreen(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			characterportraitmanager.UpdateMonsterHunterPortraits(DeltaTime);
			errorInfo.UpdateErrorInfo(DeltaTime);
			shoplerper.Update(DeltaTime);


			errorButton.UpdateBackButton(MultiTouchTapArray, DeltaTime);

			// On the frame the cancel button reports a tap, a back sound plays, every moving part
			// starts lerping off screen, and Game1.OverlayExiting is set.
			bool cancelPressed = cancelbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime);
			if (cancelPressed)
			{
				Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
				cancelbutton.LerpOffScreen();
				shoplerper.LerpOffscreen();
				errorButton.LerpOffScreen();
				characterportraitmanager.LerpBackToPedia();
				Game1.OverlayExiting = true;
			}
		}

		public void DrawErrorSCreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
		{
			errorButton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
			characterportraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, Vector2.Zero);

			cancelbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);

			// The panel is drawn at the shop lerper's current offset, so it slides in and out
			// together with shoplerper.
			errorInfo.DrawErrorInfo(GameFont, pointspritebatch, HUDSheet, new Vector2(shoplerper.lerpoffsetmanager.Offset.X, shoplerper.lerpoffsetmanager.Offset.Y));
		}
	}

	class InternetErrorButton
	{
		FramedButton ErrorBuuton;

		/// <summary>
		/// Places the button centred horizontally at 90% of the reference screen height; its label
		/// depends on whether the overlay is in Error_LoadFailed_DataRetrievedSetUp mode.
		/// </summary>
		public void SetUpErrorButton(Player localplayer)
		{
			float baseScale = MonsterPedia.ButtonSacleForConstrictor;
			float scale = MonsterPedia.Buttonscale;
			scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
			baseScale = 1f;

			Vector2 buttonVerticiesLeftRightTop = new Vector2(0, 700);
			buttonVerticiesLeftRightTop.Y = Game1.ReferenceScreenRes.Y * 0.9f;


			ErrorBuuton = new FramedButton(ButtonResult.GoBack, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, buttonVerticiesLeftRightTop.Y), false, 0, baseScale, true, 0, false, true, false, false, localplayer);
			ErrorBuuton.scale = scale;
			ErrorBuuton.DrawRect.Width = 70;
			ErrorBuuton.SetToError();

			if (Game1.overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp)
			{
				ErrorBuuton.SetButtonText(false, SEngine.Localization.Localization.GetText(1011), "");
			}
			else
			{
				ErrorBuuton.SetButtonText(false, SEngine.Localization.Localization.GetText(1010), "");
			}
			ErrorBuuton.GoldenFlashingText = true;
		}

		public bool UpdateBackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
		{
			bool button = ErrorBuuton.UpdateButton(MultiTouchTapArray, DeltaTime);
			return button;
		}

		public void LerpOffScreen()
		{
			ErrorBuuton.LerpOffScreen();
		}

		public void DrawBackButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			ErrorBuuton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, 1);
		}
	}


	class ErrorInfo
	{
		ShopInfo shopinfo;

		/// <summary>
		/// Private and static, so it counts every ErrorInfo setup across instances, and only this
		/// class can change it.
		/// </summary>
		static int TimesHit = 0;
		/// <summary>
		/// Picks the message in priority order. The first setup (TimesHit 0) picks one of four
		/// general texts whatever the error. From the seventh setup on (TimesHit above 5), one of
		/// three other texts is picked. Otherwise the text follows Game1.AmazonErrorString, with a
		/// random choice for some names and a fallback set for unmatched ones.
		/// </summary>
		public void SetUpNewErrorInfo(SpriteFont GameFont)
		{
			shopinfo = new ShopInfo();

			string TotemString = "";

			if(TimesHit == 0)
			{
				// Random.Next excludes its upper bound, so Next(0, 4) yields 0–3 and each of the
				// four texts is equally likely.
				int randomvalue = Game1.Rnd.Next(0, 4);
				if(randomvalue == 0)
				{
					TotemString = SEngine.Localization.Localization.GetText(333);
				}
				else if(randomvalue == 1)
				{
					TotemString = SEngine.Localization.Localization.GetText(334);
				}
				else if(randomvalue == 2)
				{
					TotemString = SEngine.Localization.Localization.GetText(335);
				}
				else
				{
					TotemString = SEngine.Localization.Localization.GetText(336);
				}
			}
			else if (TimesHit > 5)
			{
				int randomvalue = Game1.Rnd.Next(0, 3);
				if (randomvalue == 0)
				{
					TotemString = SEngine.Localization.Localization.GetText(352);
				}
				else if (randomvalue == 1)
				{
					TotemString = SEngine.Localization.Localization.GetText(353);
				}
				else
				{
					TotemString = SEngine.Localization.Localization.GetText(354);
				}
			}
			else if (Game1.AmazonErrorString == "ProvisionedThroughputExceededException")
			{
				int randomvalue = Game1.Rnd.Next(0, 2);
				if (randomvalue == 0)
				{
					TotemString = SEngine.Localization.Localization.GetText(338);
				}
				else
				{
					TotemString = SEngine.Localization.Localization.GetText(339);
				}
			}
			else if (Game1.AmazonErrorString == "ResourceNotFoundException")
			{
				TotemString = SEngine.Localization.Localization.GetText(337);
			}
			else if (Game1.AmazonErrorString == "InternalServerError")
			{
				int randomvalue = Game1.Rnd.Next(0, 3);
				if (randomvalue == 0)
				{
					TotemString = SEngine.Localization.Localization.GetText(343);
				}
				else if (randomvalue == 1)
				{
					TotemString = SEngine.Localization.Localization.GetText(344);
				}
				else
				{
					TotemString = SEngine.Localization.Localization.GetText(345);
				}
			}
			else if (Game1.AmazonErrorString == "ServiceUnavailableException")
			{
				int randomvalue = Game1.Rnd.Next(0, 4);
				if (randomvalue == 0)
				{
					TotemString = SEngine.Localization.Localization.GetText(346);
				}
				else if (randomvalue == 1)
				{
					TotemString = SEngine.Localization.Localization.GetText(347);
				}
				else if(randomvalue == 2)
				{
					TotemString = SEngine.Localization.Localization.GetText(348);
				}
				else
				{
					TotemString = SEngine.Localization.Localization.GetText(349);
				}
			}
			else if (Game1.AmazonErrorString == "PlayerNotInDataBase")
			{
				TotemString = SEngine.Localization.Localization.GetText(350);
			}	
			else
			{
				int randomvalue = Game1.Rnd.Next(0, 3);
				if (randomvalue == 0)
				{
					TotemString = SEngine.Localization.Localization.GetText(340);
				}
				else if (randomvalue == 1)
				{
					TotemString = SEngine.Localization.Localization.GetText(341);
				}
				else
				{
					TotemString = SEngine.Localization.Localization.GetText(342);
				}
			}

			// Checked last, so this overlay mode always shows its own text whatever was picked
			// above; TimesHit still increments.
			if(Game1.overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp)
			{
				TotemString = SEngine.Localization.Localization.GetText(351);
			}

			TimesHit++;
			shopinfo.SetUpShopIndfo(GameFont, TotemString);
		}

		public void UpdateErrorInfo(float DeltaTime)
		{
			shopinfo.UpdateInfo(DeltaTime);
		}

		public void DrawErrorInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDShet, Vector2 Offset)
		{
			shopinfo.DrawInfo(GameFont, pointspritebatch, HUDShet, Offset);
		}
	}
}
