/*
 * Matches the OK key's colour and enabled state to whether CurrentAge is set, and touches the
 * button only when that state changes. ForceSet makes the first call apply a state either way.
 * Without it, IsActive starting false would skip the first disable.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa.KeyboardVersion
{
	class OKManager
	{

		bool ForceSet;
		bool IsActive;
		internal OKManager()
		{
			ForceSet = true;
		}

		internal void UpdateOKManager(FramedButton button)
		{
			if (CoppaManager.CurrentAge > -1)
			{
				if (!IsActive || ForceSet)
				{
					ForceSet = false;
					IsActive = true;
					button.SetToGreen();
					button.enabled = true;
				}
			}
			else
			{
				if (IsActive || ForceSet)
				{
					ForceSet = false;
					IsActive = false;
					button.SetToError();
					button.enabled = false;
				}
			}
		}
	}
}
