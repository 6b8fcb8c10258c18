/*
 * Runs a screen with an "about" button that, when tapped, slides the whole view sideways and opens
 * a scripted dialogue (GoogolHistory) with its own quiz buttons. lerperForEverything is the offset
 * that both views share. The about button is drawn at its value and the dialogue at 1024 plus its
 * value, so one moves out as the other moves in. ViewingHistory records whether the dialogue
 * exists. It is created inside the update, so UpdateGarysCornerController must run before
 * DrawGarysCornerController touches googolhistory. The update returns true on the frame the
 * dialogue's back button is pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		class GarysCornerController
		{
			public AboutGoogolButton aboutgoogolbutton;
			LerpHandler_Float Buttonlerper;
			GoogolHistory googolhistory;
			public bool ViewingHistory;
			public LerpHandler_Float lerperForEverything;
			SaleCamp.HarrysCorner.HarrysQuizButtonController quizButtons;

			public GarysCornerController(Player localplayer)
			{
				
				ViewingHistory = false;
				aboutgoogolbutton = new AboutGoogolButton (localplayer);
				Buttonlerper = new LerpHandler_Float ();
				lerperForEverything = new LerpHandler_Float ();
				quizButtons = new HarrysCorner.HarrysQuizButtonController (localplayer);
			}

			public bool UpdateGarysCornerController(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont)
			{
				bool ReturnToMainPressed = false;
				bool BuyAboutGoogle = aboutgoogolbutton.UpdateGoogolButton (MultiTouchTapArray, DeltaTime);
				// The ViewingHistory check stops a second tap from rebuilding an open dialogue.
				// Each new opening creates fresh quiz buttons and a fresh history, so the script
				// restarts from its first line.
				if (BuyAboutGoogle && ViewingHistory == false)
				{
					// Sends the shared offset to -1024. The about button slides 1024 to the left,
					// and the dialogue, drawn at 1024 + value, arrives at X 0.
					lerperForEverything.SetLerp (false, -1024, 0, 3);
					ViewingHistory = true;
					quizButtons = new HarrysCorner.HarrysQuizButtonController (localplayer);
					googolhistory = new GoogolHistory (localplayer, GameFont);
				}
					
					
				lerperForEverything.UpdateLerpHandler (DeltaTime);
				Buttonlerper.UpdateLerpHandler (DeltaTime);

				// TargetValue stays -1024 while the dialogue is open. Once back is pressed the
				// target becomes 0, and the else-if below takes over and waits for the slide to
				// end.
				if (ViewingHistory == true && lerperForEverything.TargetValue != 0)
				{
					bool YesWasPressed = false;
					bool NoWasPressed = false;
					// The quiz buttons are polled only until the script reaches its last line.
					// After that the back button is the only input, and YesWasPressed and
					// NoWasPressed stay false.
					if (googolhistory.harrystext.IsComplete == false)
					{
						quizButtons.UpdateHarrysQuizButtonController (MultiTouchTapArray, DeltaTime, out YesWasPressed, out NoWasPressed, googolhistory.harrystext.shopinfobox.tutbox.paragraph.ParagraphIsComplete, googolhistory.harrystext.ButtonActiveCountDown);
					}
					googolhistory.CheckUserButtons (YesWasPressed, NoWasPressed, GameFont, quizButtons, localplayer);
					ReturnToMainPressed = googolhistory.UpdateGogolHistory (DeltaTime, MultiTouchTapArray, new Vector2 (1024 + lerperForEverything.Value, 0), localplayer, quizButtons.SpecialRemoveButtonLerper.Value);
					if (ReturnToMainPressed)
					{
						Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);
						// Retargets the offset to 0 so the dialogue slides back out to the right.
						lerperForEverything.SetLerp (false, 0, 0, 3);
					}
				}
				else if (ViewingHistory == true && lerperForEverything.Value == 0)
				{
					// The dialogue is dropped from drawing only after the offset has fully
					// returned to 0, so it stays visible while it slides out.
					ViewingHistory = false;
				}



				return ReturnToMainPressed;
			}

			public void DrawGarysCornerController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
			{


				// The about button moves with both lerpers, so it leaves along with the view when
				// the dialogue opens.
				aboutgoogolbutton.DrawGoogolButton (pointspritebatch, SpriteSheet, GameFont, new Vector2 (Buttonlerper.Value + lerperForEverything.Value, 0));
				if (ViewingHistory == true)
				{
					// Uses the same gate as the update, so the quiz buttons disappear once the
					// script is complete.
					if (googolhistory.harrystext.IsComplete == false)
					{
						quizButtons.DrawHarrysQuizButtonController (pointspritebatch, SpriteSheet, GameFont, new Vector2 (1024 + lerperForEverything.Value, 0));
					}
					googolhistory.DrawGoogolHistory (pointspritebatch, SpriteSheet, GameFont, new Vector2 (1024 + lerperForEverything.Value, 0), HUDSheet, quizButtons.SpecialRemoveButtonLerper.Value);
				}
			}



		}

	}
}
