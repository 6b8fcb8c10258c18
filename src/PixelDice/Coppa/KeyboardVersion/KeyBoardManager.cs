/*
 * Opens the keypad sub menu. Activate sets the shared Active flag and builds a new KeyController,
 * so each opening starts from the current age. While Active, update forwards taps to the keypad
 * and clears the flag when it reports OK, and draw shows the keypad. The controller is null until
 * the first Activate, and the Active checks keep it from being used before then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa.KeyboardVersion
{
	class KeyBoardManager
	{
		KeyController keycontroller;

		internal KeyBoardManager(Player localplayer)
		{
		}

		internal void Activate(Player localplayer)
		{
			PixelDice.Coppa.GenericCoppa.SubCoppaMenu.Active = true;
			keycontroller = new KeyController(localplayer);
		}

		internal void UpdateKeyBoardManager(ref Vector2[] MultiTouchTapArray, float DeltaTime)
		{
			if (PixelDice.Coppa.GenericCoppa.SubCoppaMenu.Active)
			{
				bool DoExit = false;
				keycontroller.UpdateKeyController(MultiTouchTapArray, DeltaTime, ref DoExit);
				if (DoExit)
				{
					PixelDice.Coppa.GenericCoppa.SubCoppaMenu.Active = false;
				}
			}
		}

		internal void DrawKeyBoardManager(SpriteFont GameFont, Texture2D SpriteSheet, SpriteBatch pointspritebatch)
		{
			if (PixelDice.Coppa.GenericCoppa.SubCoppaMenu.Active)
			{
				keycontroller.DrawKeyController(GameFont, SpriteSheet, pointspritebatch);
			}
		}
	}
}
