/*
 * Shows a small yellow "?" button with flashing golden text near the lower right of the layout,
 * and tells the caller when it is tapped. Each update passes the touches to the button, starts a
 * lerp on the frame it fires, then advances that lerp. The draw adds the lerp's value to the
 * caller's horizontal offset, so the button slides sideways once it has been tapped.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using PixelDice.Shop_Equip;

namespace PixelDice.Shop_Equip
{
	internal class QuestionMarkButton
	{
		FramedButton QuestionButton;
		//Lerper for the up stick
		LerpHandler_Float lerper;

		public QuestionMarkButton(Player localplayer, bool InShop)
		{
			QuestionButton = new FramedButton(ButtonResult.None, new Vector2(950, 680), false, 1, 4, false, 0, false, false, false, false, localplayer);
			QuestionButton.SetButtonText(false, "?", " ");
			QuestionButton.GoldenFlashingText = true;
			QuestionButton.DrawRect.Width = 20;
			QuestionButton.ButtonText.scale = 4;
			QuestionButton.SetButtonType(false);
			QuestionButton.SetToYellow();

			lerper = new LerpHandler_Float();
		}

		public bool UpdateQuestionMarkButton(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			bool ExitButtonActivated = QuestionButton.UpdateButton(MultiTouchTapArray, DeltaTime);

			if(ExitButtonActivated)
			{
				//move the loader in
				lerper.SetLerp(false, 512f, 0, 3f);
			}

			//Update the lerper
			lerper.UpdateLerpHandler(DeltaTime);

			return ExitButtonActivated;
		}

		public void DrawQuestionMarkButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
		{
			// The lerp value only moves the button along X, while the caller's offset still sets
			// its Y position.
			QuestionButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + new Vector2(lerper.Value, 0), SEngine.Sengine.UltraWideSreenDownardsMultiplier);
		}
	}
}
