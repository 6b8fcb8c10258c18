/*
 * Wraps HarrysQuizButtons and adds a second vertical lerp, SpecialRemoveButtonLerper, that pushes
 * the buttons away while a wrong-answer countdown runs. Its value is public because GoogolHistory
 * reads it to offset and gate the back button. SetNewButtons chooses a yes/no pair for question
 * lines and a single button for other lines.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		namespace HarrysCorner
		{
			class HarrysQuizButtonController
			{
				HarrysQuizButtons quizbuttons;
				LerpHandler_Float lerper;
				public LerpHandler_Float SpecialRemoveButtonLerper;
				public HarrysQuizButtonController (Player localplayer)
				{
					quizbuttons = new HarrysQuizButtons ();
					quizbuttons.SetForStartingButtons (localplayer);
					lerper = new LerpHandler_Float ();
					SpecialRemoveButtonLerper = new LerpHandler_Float ();
				}

				public void SpecialDeactivateButtons()
				{
					// Starts the slide only when the lerp rests at 0, so repeated calls during a
					// countdown do not restart it.
					if (SpecialRemoveButtonLerper.Value == 0)
					{
						SpecialRemoveButtonLerper.SetLerp (true, 768, 0, 3);
					}
				}
				public void SoecialRenableButtons()
				{
						// The mirror of the call above: the slide back toward 0 starts only when
						// the buttons are away.
						if (SpecialRemoveButtonLerper.Value != 0)
						{
							SpecialRemoveButtonLerper.SetLerp (true, 0, 768, 3);
						}
				}

				public void SetNewButtons(bool IsQuestion, int TextCounter, Player localplayer)
				{
				    // TextCounter is passed on so that particular questions can relabel the pair.
				    if (IsQuestion)
					{
						quizbuttons.SetForTwoButtons (localplayer, TextCounter);
					}
				    else
					{
						quizbuttons.SetForOneButton (localplayer);
					}
				}
				public void UpdateHarrysQuizButtonController(Vector2[] MultiTouchTapArray, float DeltaTime, out bool YesWasPressed, out bool NoWasPressed, bool ParagraphIsComplete, float SpecialTextTimer)
				{
					// The removal lerp advances on every call, even while presses are blocked.
					SpecialRemoveButtonLerper.UpdateLerpHandler (DeltaTime); 
					YesWasPressed = false;
					NoWasPressed = false;
					// SpecialTextTimer is the HarrysText countdown. While it is positive both outs
					// stay false.
					if (SpecialTextTimer <= 0)
					{
						quizbuttons.UpdateHarrysQuizButtons (MultiTouchTapArray, DeltaTime, out YesWasPressed, out NoWasPressed, ParagraphIsComplete);
					}
				}

				public void DrawHarrysQuizButtonController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
				{
					quizbuttons.DrawHarrysQuizButtons (pointspritebatch, SpriteSheet, GameFont, Offset + new Vector2(0, 0));
				}
			}

		}

	}
}
