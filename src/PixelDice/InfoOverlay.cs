/*
 * Shows an information overlay made of a speech-style tutorial box with localized text, a
 * character sprite and an OK button. SetUpOverLay must run first, because UpdateOverLay and
 * DrawOverlay use the objects it creates. Each update advances the text, the float lerp and the
 * button. The lerp's value is added to the sprite's X when drawn. The first OK or back press
 * starts the exit: the lerp reverses, the box closes and the customization OK button takes over.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
	class InfoOverlay 
	{
		TutorialBox tutbox;

		GameObject Teacher;
		float ScreenTimer;
		bool Exiting;
		LerpHandler_Float lerper;
		CharacterSelect_OKButton_NonStatic okbutton;

		public void SetUpOverLay(SpriteFont GameFont, Player localplayer)
		{
			tutbox = new TutorialBox();
			tutbox.SetUpTutorial(SEngine.Localization.Localization.GetText(909), GameFont, ActiveTutorialMode.None, true, new Vector2(350, 100), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3f, false);
			tutbox.paragraph.ff_frame.SetForSpeech();
			ScreenTimer = 0f;
			Teacher = new GameObject();
			Teacher.scale = Game1.PixelScale;
			Teacher.vLocation = new Vector2(6 * 50, 600);
			Teacher.DrawRect = CharacterRectangles.CaptureDiceGuy;
			Teacher.SetDrawOriginToCentre();
			Teacher.DrawOrigin.Y = Teacher.DrawRect.Height;
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 0f, -800f, 2f);
			Exiting = false;

			okbutton = new CharacterSelect_OKButton_NonStatic();
			okbutton.ActivateNewButton(localplayer);
		}
		public bool UpdateOverLay(float DeltaTime, Vector2[]MultiTouchTapArray, Player LocalPlayer)
		{
			bool ExitByBackbutton = false;
			// Taps are passed on only while the text is still printing and the first tap slot
			// holds a positive X.
			if (tutbox.paragraph != null && !tutbox.paragraph.ParagraphIsComplete && MultiTouchTapArray[0].X > 0)
			{
				tutbox.CheckForTapToSkipText(MultiTouchTapArray, false, LocalPlayer);
			}

			tutbox.UpdateTutorialBox(DeltaTime);
			lerper.UpdateLerpHandler(DeltaTime);
			ScreenTimer += DeltaTime;

			bool OKbuttonPressed = false;

			OKbuttonPressed = okbutton.UpdateOKButton(MultiTouchTapArray, DeltaTime);
			if (LocalPlayer.playerinput.BackbuttonPressed)
			{
				// A back press replaces the tap result with whatever canPressBackButton reports
				// for this button.
				OKbuttonPressed = TestButton.canPressBackButton(okbutton);
				
			}

			// Exiting makes the exit run once, so later presses do nothing. The method returns
			// true only on the frame the exit starts, whether it came from a tap or the back
			// button.
			if (OKbuttonPressed && !Exiting)
			{
				LocalPlayer.playerinput.BackbuttonPressed = false;
				Exiting = true;
				ExitByBackbutton = true;
				lerper.SetLerp(false, -800, 0, 2f);
				tutbox.DeactivateBox();
				okbutton.LerpOffForNewButton(false);

				CharacterSelect_Customization_OKButton.ActivateNewButton(LocalPlayer);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
            }

			return ExitByBackbutton;
		}

		public void DrawOverlay(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
		{
			tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
			Teacher.Draw(pointspritebatch, SpriteSheet, Teacher.vLocation + new Vector2(lerper.Value, 0), Teacher.scale, 0f, true);

			okbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, Vector2.Zero);
		}
	}

}
