/*
 * Builds a 3 by 4 keypad of twelve buttons: 1–9, then backspace, 0 and OK. Each update passes any
 * clicked index to a StringManager, which edits the age and may raise PressedOK. Before the
 * buttons update, OKManager disables the OK key while no age is set and makes it green once one
 * is. The keypad draws with a zero offset, so it does not slide with the frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace PixelDice.Coppa.KeyboardVersion
{
	class KeyController
	{
		FramedButton[] buttons;

		StringManager stringmanager;
		OKManager okmanager;
		internal KeyController(Player localplayer)
		{
			okmanager = new OKManager();
			float Dist = 100.0f;
			buttons = new FramedButton[12];

			for (int i = 0; i < buttons.Length; i++)
			{
				float xBit = 0, yBit = 0.0f;

				// The column comes from i % 3: 0 is left by Dist, 1 is centre, 2 is right. The
				// default shares case 0 but is never reached for non-negative i.
				switch (i % 3)
				{
					default:
					case 0:
						xBit = -Dist;
						break;
					case 1:
						break;
					case 2:
						xBit = Dist;
						break;
				}

				// The row comes from i / 3. For example, i = 7 is row 2, column 1, so it sits 160
				// times the upward ratio below the first row, centred.
				yBit = (float)((i / 3) * (float)80 * Game1.ScreenRatioUpwardsMultiplier.Y);

				float yoff = 270.0f + (90.0f * Game1.ScreenRationReductionMultiplier.Y);

				buttons[i] = new FramedButton(ButtonResult.Quests, new Vector2(512 + xBit, yoff + yBit), false, 0, 1.0f, false, 0, true, false, false, true, localplayer);

				// Index to label: 0–8 show 1–9, 9 is "<", 10 is "0", 11 is "OK".
				// StringManager.SomethingPressed uses the same index mapping.
				if (i < 9)
				{
					buttons[i].ButtonName = "" + (i + 1);
				}
				else if (i == 9)
				{
					buttons[i].ButtonName = "<";
				}
				else if (i == 10)
				{
					buttons[i].ButtonName = "0";
				}
				else
				{
					buttons[i].ButtonName = "OK";
				}
				float ButtonScale = MonsterPedia.Buttonscale;
				ButtonScale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

				buttons[i].scale = ButtonScale * 0.71f;
				buttons[i].DrawRect.Width = 20;
			}

			stringmanager = new StringManager();
		}

		internal void UpdateKeyController(Vector2[] MultitouchTapArray, float DeltaTime, ref bool PressedOK)
		{
			// Runs before the button updates, so OK is already enabled or disabled for this
			// frame's taps.
			okmanager.UpdateOKManager(buttons[11]);
			for (int i = 0; i < buttons.Length; i++)
			{
				bool Clicked = buttons[i].UpdateButton(MultitouchTapArray, DeltaTime);
				if (Clicked)
				{
					// A click sets the button to 0.4 grey and passes its current target colours
					// unchanged.
					buttons[i].SetColours(false, 0.4f, 0.4f, 0.8f, 0.4f, buttons[i].fTargetRed, buttons[i].fTargetGreen, buttons[i].fTargetBlue);
					stringmanager.SomethingPressed(i, ref PressedOK);
					
				}
			}
		}

		internal void DrawKeyController(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch)
		{
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero,1.0f);
			}
		}
	}
}
