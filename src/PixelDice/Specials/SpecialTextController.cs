using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.Specials
{
	/// <summary>
	/// Slides text in from -1024 to 0, then out from 0 to 1024; ScreenReadyToExit goes true once it
	/// passes 1000.
	/// </summary>
	internal class SpecialTextController
	{
		//This slides that text in and out of the screen
		public LerpHandler_Float lerper;

		//When this special should exit
		bool WaitingToExit;
		public bool ScreenReadyToExit;

		public SpecialTextController()
		{
			//Setting up the lerper for when the screen is fully set up
			lerper = new LerpHandler_Float();
			// The exiting lerp targets 1024, so a target under 1000 means the slide out has not
			// started yet.
			lerper.SetLerp(true, 0f, -1024f, 3f);

			WaitingToExit = false;
			ScreenReadyToExit = false;
		}

		public void ForceActivate()
		{
			//Force the exit
			if(lerper.TargetValue < 1000)
				lerper.SetLerp(false, 1024f, 0f, 3f);
		}

		public void UpdateSpecialTextController(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			//Update the lerper
			lerper.UpdateLerpHandler(DeltaTime);

			//Exit with tap
			if(WaitingToExit && lerper.TargetValue < 1000 && MultiTouchTapArray[0].X >= 0)
			{
				lerper.SetLerp(false, 1024f, 0f, 3f);
			}


			if (lerper.Value > 1000)
			{
				ScreenReadyToExit = true;
			}
		}


		public void SetReadyForExit()
		{
			WaitingToExit = true;
		}
	}
}
