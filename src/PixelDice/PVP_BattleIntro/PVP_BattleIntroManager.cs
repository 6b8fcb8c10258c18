using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

using PixelDice.PVP_Mode;

namespace PixelDice.PVP_BattleIntro
{
	/// <summary>
	/// Intro screen that shows the stakes before a PVP battle and closes after a tap, once its
	/// fades have finished.
	/// </summary>
	class PVP_BattleIntroManager
	{
		// member vars

		// background
		private AlphaManager alphamanager;  // for transitions in and out

		// stakes text
		private StakesTextManager stakesText;

		// trophy dice view
		private TrophyDiceViewManger trophydiceviewer;

		internal static bool ReadyToShowStakes;
		private bool Exiting;
		private float ScreenTmer;


		// constructor
		public PVP_BattleIntroManager()
		{
			alphamanager = new AlphaManager ();

			stakesText = new StakesTextManager ();

			trophydiceviewer = new TrophyDiceViewManger ();

			ReadyToShowStakes = false;
			Exiting = false;
			ScreenTmer = 0;
		}




		// ----------- OPERATIONAL METHODS ----------






		// Updates the menu
		public bool UpdatePVPBattleIntro(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			// makes sure this has ran for at least 0.5 seconds, so people arent clicking through it with indian clubs
			bool val = false;
			ScreenTmer += DeltaTime;
			// A positive x means a tap this frame.
			if (MultiTouchTapArray [0].X > 0) {
				// Taps in the first half second are used up but do not close the screen.
				if (ScreenTmer > 0.5f) {
					val = true;
				}

				// null for next screen
				MultiTouchTapArray [0].X = -10000;
			}

			// exit condition
			if (val == true) {
				Exit ();
			}

			// updates
			alphamanager.UpdateAlphaManager (DeltaTime);
			stakesText.UpdateStakesMessages (DeltaTime);
			trophydiceviewer.Updatetrophydiceviewer ();


			// exit wrt doing nothing after this point
			bool ExitIntro = false;
			// Returns true only once the fade-out and the stakes text have both ended after the
			// exit began.
			if (Exiting == true && stakesText.IsComplete == true && alphamanager.fAlpha == 0) {
				ExitIntro = true;
			}
			return ExitIntro;
		}



		// gets the screen ready fopr deletion
		private void Exit()
		{
			// Guards against a second tap restarting the exit animation.
			if (Exiting == false) {
				Exiting = true;
				alphamanager.BeginExit ();
				stakesText.DeacticateStakesMessage ();
			}
		}










		// draws the menu and its buttons
		public void DrawPVPInroManager(Texture2D SpriteSheet, SpriteBatch pointspritebatch, SpriteFont GameFont)
		{

			// back ground
			alphamanager.DrawAlphaManager (SpriteSheet, pointspritebatch, 1.0f);



			// draw stakes text
			stakesText.DrawStakesMessage(GameFont, pointspritebatch);
		}
	}
}
