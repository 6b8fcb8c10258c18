/*
 * Builds the one or two framed buttons for the current dialogue line. It recreates the button
 * objects on each call and slides them up into place with a fresh lerp. Presses are reported only
 * once the line's paragraph has finished and the slide has reached 0. TwoButtons decides whether
 * NoButton is polled and drawn. NoButton keeps its last object while single-button lines are
 * shown, but it is ignored then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		namespace HarrysCorner
		{
			class HarrysQuizButtons
			{
				FramedButton NextOrYesButton;
				FramedButton NoButton;
				bool TwoButtons;
				LerpHandler_Float buttonlerper;
				public void SetForOneButton(Player localplayer)
				{
					
					TwoButtons = false;
					// A single button is centered horizontally at X 512.
					NextOrYesButton = new FramedButton (ButtonResult.GoBack, new Vector2 (512, 600), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);
					NextOrYesButton.SetToAlternateButtonSize (2);
					NextOrYesButton.scale = DiceBuilder_FramedButtons.Buttonscales;
					NextOrYesButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1017), "");
					NextOrYesButton.SetButtonType (false);
					NextOrYesButton.SetButtonType (true);


					SetLerpForNew ();
				}

				/// <summary>
				/// The starting layout is the single-button layout.
				/// </summary>
				public void SetForStartingButtons(Player localplayer)
				{
					SetForOneButton (localplayer);
				}

				public void SetForTwoButtons(Player localplayer, int TextCounter)
				{
					
					TwoButtons = true;
					// Yes sits at 712 and No at 312, each 200 to the side of the single button's
					// 512.
					NextOrYesButton = new FramedButton (ButtonResult.GoBack, new Vector2 (712, 600), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, true, false, localplayer);
					NextOrYesButton.SetToAlternateButtonSize (2);
					NextOrYesButton.scale = DiceBuilder_FramedButtons.Buttonscales;
					NextOrYesButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1808), "");
					NextOrYesButton.SetButtonType (false);
					NoButton = new FramedButton (ButtonResult.GoBack, new Vector2 (312, 600), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, true, false, localplayer);
					NoButton.SetToAlternateButtonSize (2);
					NoButton.scale = DiceBuilder_FramedButtons.Buttonscales;
					NoButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1809), "");
					NoButton.SetButtonType (false);

					// TextCounter has already been advanced past the question. The question at
					// script step 1 arrives here as 2, step 3 as 4, and step 8 as 9, and each of
					// these sets its own labels. The question at step 5 arrives as 6 and keeps the
					// default labels.
					if (TextCounter == 2)
					{
						NoButton.SetButtonText (false, SEngine.Localization.Localization.GetText(2202), " ");
						NextOrYesButton.SetButtonText (false, SEngine.Localization.Localization.GetText(2201), " ");
					}
					if (TextCounter == 4)
					{
						NoButton.SetButtonText (false, SEngine.Localization.Localization.GetText(2204), " ");
						// The width is narrowed after the text is set, for this pair only.
						NoButton.DrawRect.Width = 45;
						NextOrYesButton.SetButtonText (false, SEngine.Localization.Localization.GetText(2203), " ");
						NextOrYesButton.DrawRect.Width = 45;
					}
					// Swaps the default labels, so the right-hand button shows text 1809 and the
					// left shows 1808.
					if (TextCounter == 9)
					{
						NextOrYesButton.SetButtonText (false, SEngine.Localization.Localization.GetText(1809), "");
						NoButton.SetButtonText (false, SEngine.Localization.Localization.GetText(1808), "");
					}
					NoButton.SetButtonType (true);
					NextOrYesButton.SetButtonType (true);

					SetLerpForNew ();
				}

				void SetLerpForNew()
				{
					buttonlerper = new LerpHandler_Float ();
					// Every new layout starts 768 below its place and moves to 0. The update and
					// draw checks below rely on those two values.
					buttonlerper.SetLerp (true, 0, 768, 3);
				}


				public void UpdateHarrysQuizButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out bool YesWasPressed, out bool NoWasPressed, bool ParagraphIsComplete)
				{
					NoWasPressed = false;
					YesWasPressed = false;
					// Nothing is polled and the slide does not move until the paragraph has
					// finished.
					if (ParagraphIsComplete)
					{
						buttonlerper.UpdateLerpHandler (DeltaTime);
						// Presses count only once the slide has fully arrived at 0.
						if (buttonlerper.Value == 0)
						{
							if (TwoButtons == true)
							{
								// Both buttons can report in the same frame. HarrysText then
								// treats the frame as No, because UpdateNewButtonPress passes on
								// only NoWasPressed.
								NoWasPressed = NoButton.UpdateButton (MultiTouchTapArray, DeltaTime);
							}
							YesWasPressed = NextOrYesButton.UpdateButton (MultiTouchTapArray, DeltaTime);
						}
					}
				}

				public void DrawHarrysQuizButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
				{
					// At 768 the buttons are fully below their place, so drawing is skipped.
					if (buttonlerper.Value < 768)
					{
						if (TwoButtons == true)
						{
							NoButton.DrawButton (pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + new Vector2(0, buttonlerper.Value), 1);
						}

						NextOrYesButton.DrawButton (pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + new Vector2(0, buttonlerper.Value), 1);
					}
				}
			}

		}

	}
}
