/*
 * Pairs a HarrysText dialogue with a back button. CheckUserButtons passes a quiz answer to the
 * text and then rebuilds the quiz buttons for the new line, so it must run before
 * UpdateGogolHistory in a frame. It also hides the buttons while a wrong-answer countdown runs, or
 * brings them back when ForceReset is set. UpdateGogolHistory advances the text and returns
 * whether back was pressed.
 */
using Microsoft.Xna.Framework;
using PixelDice.ShopInterirors.SaleCamp.HarrysCorner;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		class GoogolHistory
		{
			BackOKButton backbutton;
			BackOKButton nextbutton;
			public HarrysText harrystext;

			public GoogolHistory (Player localplayer, SpriteFont GameFont)
			{
				backbutton = new BackOKButton (localplayer);
				backbutton.Back_OKButton.SetButtonType (true);
				harrystext = new HarrysText (GameFont);

			}

			public void CheckUserButtons(bool YesWasPressed, bool NoWasPressed, SpriteFont GameFont, HarrysCorner.HarrysQuizButtonController quizButtons, Player localplayer)
			{
				// This is a non-short-circuit OR; on frames without an answer nothing changes.
				if (YesWasPressed | NoWasPressed)
				{
					

						// The text is advanced first so that SetNewButtons reads the new
						// IsQuestion and TextCounter.
						harrystext.UpdateNewButtonPress (YesWasPressed, NoWasPressed, GameFont);
						quizButtons.SetNewButtons (harrystext.IsQuestion, harrystext.TextCounter, localplayer);

					// A countdown set by a wrong answer pushes the quiz buttons away; ForceReset
					// brings them back instead.
					if (harrystext.ButtonActiveCountDown > 0 && harrystext.ForceReset == false)
					{
						quizButtons.SpecialDeactivateButtons ();
					}
					if (harrystext.ForceReset)
					{
						quizButtons.SoecialRenableButtons ();
					}


				}
			}

			

			public bool UpdateGogolHistory(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 DrawOffset, Player localplayer, float SpecialRemoveButtonLerperValue)
			{
				harrystext.UpdateHarrysText (DeltaTime, MultiTouchTapArray, localplayer);
				bool ReturnToMainPressed = false;
				// Back is usable only while no countdown is running and the removal lerp rests at
				// 0, or whenever ForceReset is set. A countdown of 1000 never ticks down in
				// HarrysText, so in that case only ForceReset reopens back.
				if ((harrystext.ButtonActiveCountDown <= 0 && SpecialRemoveButtonLerperValue == 0) || harrystext.ForceReset )
				{
					ReturnToMainPressed = backbutton.UpdateBackOKButton (MultiTouchTapArray, DeltaTime);
				}

				return ReturnToMainPressed;
			}
				
			public void DrawGoogolHistory(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 DrawOffset, Texture2D HUDSheet, float SpecialRemoveButtonLerperValue)
			{
				// DrawOffset.X is 1024 plus the shared offset, so the dialogue is skipped while it
				// sits fully off screen to the right.
				if (DrawOffset.X < 1024)
				{
					// The back button is shifted down by the removal lerp, so it leaves together
					// with the quiz buttons.
					backbutton.DrawBackOKButton (pointspritebatchtoplayer, SpriteSheet, GameFont, DrawOffset + new Vector2(0, SpecialRemoveButtonLerperValue));
					harrystext.DrawHarrysText (pointspritebatchtoplayer, GameFont, DrawOffset, HUDSheet);
				}
			}

		}

	}

}
