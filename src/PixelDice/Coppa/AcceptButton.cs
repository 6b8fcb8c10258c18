/*
 * Wraps one button that starts locked with its error look and turns green and enabled once
 * CurrentAge rises above -1. After that it reports taps, but only while the frame offset is zero
 * and no sub menu is open. CoppaManager calls the update each frame and treats a true return as
 * the signal to leave the screen. The draw copies the shared TextAlpha, so the button fades with
 * the policy text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa
{
	class AcceptButton
	{
		private FramedButton Button;

		private bool IsLocked;

		internal AcceptButton(Player localplayer)
		{
			Button = new FramedButton(ButtonResult.Quests, new Vector2(512, 650.0f), false, 0, 1.0f, false, 0, true, false, false, true, localplayer);
			Button.SetToError();
			Button.ButtonName = "ACCEPT";
			float ButtonScale = MonsterPedia.Buttonscale;
			ButtonScale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

			Button.scale = ButtonScale * 0.71f;
			Button.DrawRect.Width = 40;

			IsLocked = true;
		}

		internal void SetUnlockedFromSettingAge()
		{
			Button.SetToGreen();
			Button.enabled = true;
			IsLocked = false;
		}

		internal bool UpdateAcceptButton(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime)
		{

			// Unlocking only goes one way: nothing sets IsLocked back to true, so the button stays
			// enabled even if the age later returns to -1.
			if (IsLocked && CoppaManager.CurrentAge > -1)
			{
				SetUnlockedFromSettingAge();
			}

			bool Return = false;
			// Taps count only while the frame's vertical offset is exactly zero, so any frame
			// position other than rest blocks the button.
			if (Offset.Y == 0.0f && !IsLocked)
			{




				if (!PixelDice.Coppa.GenericCoppa.SubCoppaMenu.Active)
				{
					Return = Button.UpdateButton(MultiTouchTapArray, DeltaTime);
				}
			}

			return Return;
		}

		internal void DrawAcceptButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
		{
			Button.fAlpha = CoppaManager.TextAlpha;
			Button.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, 1.0f);
		}
	}
}
