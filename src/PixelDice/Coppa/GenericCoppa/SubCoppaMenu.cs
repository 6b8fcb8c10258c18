/*
 * Its static Active flag marks an open sub menu; the button, text and entry box check it to ignore
 * taps. Each update moves the shared TextAlpha toward 0 at 4 a second while Active (about 0.25 s)
 * and back toward 1 at 3 a second when not (about 0.33 s). The value is clamped to that range.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa.GenericCoppa
{
	class SubCoppaMenu
	{
		internal static bool Active = false;

		internal void UpdateSubCoppaMenu(float DeltaTime)
		{
			if (Active == false)
			{
				if (CoppaManager.TextAlpha < 1.0f)
				{
					CoppaManager.TextAlpha += DeltaTime * 3.0f;
					if (CoppaManager.TextAlpha > 1.0f)
					{
						CoppaManager.TextAlpha = 1.0f;
					}
				}
			}
			else
			{
				if (CoppaManager.TextAlpha > 0.0f)
				{
					CoppaManager.TextAlpha -= DeltaTime * 4.0f;
					if (CoppaManager.TextAlpha < 0.0f)
					{
						CoppaManager.TextAlpha = 0.0f;
					}
				}
			}
		}
	}
}
