/*
 * Wraps one framed "Go To" button placed at (900, 300) that reports taps and can be slid off to
 * the right. The owner calls UpdateGoToQuestsButton each frame, which advances the slide and polls
 * the button only while the screen offset it is given is almost zero horizontally. Exit starts the
 * slide, and DrawGoToQuestsButton adds the slide's current value to the X of the draw offset.
 */
using System;
using Microsoft.Xna.Framework;
using PixelDice.Overworld;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
	namespace ShopInterirors
	{
		namespace QuestsUI
		{
			class GoToQuestsButton
			{
				FramedButton GoToQuestsButtonf;
				LerpHandler_Float buttonlerper;
				public GoToQuestsButton (Player localplayer)
				{
					GoToQuestsButtonf = new FramedButton (ButtonResult.GoBack, new Vector2 (900, 300), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, true, false, false, false, localplayer);
					GoToQuestsButtonf.SetToAlternateButtonSize (2);
					GoToQuestsButtonf.scale = DiceBuilder_FramedButtons.Buttonscales;
					GoToQuestsButtonf.SetButtonText (true, "Go To", SEngine.Localization.Localization.GetText(928) + ">");
					GoToQuestsButtonf.SetButtonType (true);
					buttonlerper = new LerpHandler_Float ();
				}
					
				public bool UpdateGoToQuestsButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset)
				{
					bool ReturnBool = false;
					// Taps are ignored while the screen is still scrolling sideways: an Offset.X
					// of 10 skips the poll, while 3 or -3 lets it through.
					if (Math.Abs (Offset.X) < 4)
					{
						ReturnBool = GoToQuestsButtonf.UpdateButton (MultiTouchTapArray, DeltaTime, Offset);
					}
					// The slide advances on every call, even when the button is not polled.
					buttonlerper.UpdateLerpHandler (DeltaTime);
					return ReturnBool;
				}

				public void Exit()
				{
					// Sets the slide toward 2048. DrawGoToQuestsButton adds that value to X, so
					// the button moves off screen.
					buttonlerper.SetLerp (false, 2048, 0, 2);
				}

				public void DrawGoToQuestsButton(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
				{
					GoToQuestsButtonf.DrawButton (pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset + new Vector2(buttonlerper.Value, 0), 1);
				}
			}
		}
	}
}
