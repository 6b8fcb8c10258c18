using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;

using PixelDice.PVP_Mode;

namespace PixelDice.PVP_Criticals
{
	/// <summary>
	/// Runs the chest screen: brings the view to the chest, bursts the padlocks, waits a short
	/// cooldown, then moves on to the game state saved earlier.
	/// </summary>
	class PVP_Trophychest_Manager
	{
		// member vars

		// trophychest
		public PVP_Trophychest trophychest;



		// chest padlock manager (unlocks the pvp critical hits over time
		private PVP_TrophyChestPadlockManager trophyChestPadlockManager;
		private GameRoundState TargetGameRoundStateAFterShowingChest;


		private float CoolDownTimer;
		private bool WaitingForCoolDown;
		private bool ViewActivated;

		// for chest management
		public void SetUpTrophyChestManager()
		{
			trophychest = new PVP_Trophychest ();
			ViewActivated = false;
			// padlock manager unlocking the PVP criticals
			trophyChestPadlockManager = new PVP_TrophyChestPadlockManager();
			trophyChestPadlockManager.SetUpPadlocakManagerAtStartOfGame ();

			WaitingForCoolDown = false;
		}

		// check to see if chest wants to be shown
		public bool CheckForShowingChest(GameRoundState NextGameRoundState)
		{
			bool ActivateChestManager = false;

			// The chest is only shown when criticals are waiting; otherwise the saved next state
			// stays unchanged.
			if (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0) {
				ActivateChestManager = true;

				TargetGameRoundStateAFterShowingChest = NextGameRoundState;
			}

			return ActivateChestManager;
		}


		public void ActivatePVPTrophyView()
		{
			// make sure the view is the SAme as the target
			Game1.SetWorldOriginAndScale (Game1.TargetWorldOriginandScale, new Vector3(trophychest.vLocation.X, Game1.TargetWorldOriginandScale.Y, 1f), 1.0f);
			// The padlock sequence below waits for this flag.
			ViewActivated = true;
		}
		public void SetUpPVPTrophyView(SmartObject[] monsters)
		{
			// the trophy chest stands past the right most living opponent
			float RightMostLocation = -1000000000.0f;
			for (int i = 0; i < monsters.Length; i++) {
				if (monsters [i].battledata.Health > 0) {
					if (monsters [i].vLocation.X + monsters [i].DrawRect.Width * monsters [i].scale * 0.5f > RightMostLocation) {
						// The test uses vLocation but the stored value uses the target world
						// position, so the two can differ while a monster is moving.
						RightMostLocation = monsters [i].GetTargetWorldPosition().X + monsters [i].DrawRect.Width * monsters [i].scale * 0.5f;
					}
				}
			}

			// The chest centre sits 100 pixels plus half its scaled width right of that edge,
			// leaving a 100 pixel gap.
			trophychest.vLocation = new Vector2 (RightMostLocation + 100 + trophychest.DrawRect.Width * 0.5f * trophychest.scale, 0);
		}



		// Updates the chest
		public bool UpdateTrophyChestManager(float DeltaTime, Vector2[] MultiTouchTapArray, PoisonDeathEffect particles, PVP_Critical_Manager pvp_criticalManager, Game1 Game1Instance)
		{
			bool ExitChestManager = false;

			// Padlocks start only once the camera is within 20 units of the chest, so the bursts
			// are seen.
			if (ViewActivated == true && Math.Abs (Game1.WorldOriginandScale.X - Game1.TargetWorldOriginandScale.X) < 20) {
				if (trophyChestPadlockManager.PadlockExplosionSequenceActive == false) {
					trophyChestPadlockManager.BeginPadlockSequence ();
				}
			}

			// update all padlocks maanger
			int NewCrits;
			bool OnLastPadlock = trophyChestPadlockManager.UpdatePadlockManager(DeltaTime, particles, out NewCrits);


			// any criticals that have been unlocked need to have their criticals recycled so they work properly for unlocking again later on
			if (NewCrits > 0) {
				for (int u = 0; u < NewCrits; u++) {
					// One recycle for each critical unlocked this frame.
					pvp_criticalManager.RecycleCriticals (false);
				}


				if (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget) {
					pvp_criticalManager.DeactivateAllCriticals ();
				}
			
			}


			// after the padlock manager exits, this trophychest manger also exits after a delay just so the screen doesnt swap from one fullscreen chest menu right into full screen shuffle menu
			if (OnLastPadlock == true && WaitingForCoolDown == false) {
				// A one second hold after the last padlock before leaving the screen.
				CoolDownTimer = 1;
				WaitingForCoolDown = true;
			}
			// get to the cooldown - where we have completed all padlocks displaying, but have to wait for user to have read the dialogue, before a new screen is booted up
			if (WaitingForCoolDown == true) {
				CoolDownTimer -= DeltaTime;
				// get to the end of the cooldown, set exit condition for trophychest
				if (CoolDownTimer < 0) {
					ExitChestManager = true;
					WaitingForCoolDown = false;
				}
			}


			// if exiting this chest menu
			if (ExitChestManager == true) {
				trophyChestPadlockManager.PadlockExplosionSequenceActive = false;
				ViewActivated = false;

				// Hands control back to the state saved when the chest was requested.
				Game1.gameroundstate = TargetGameRoundStateAFterShowingChest;
			}


			// update trophy chest
			trophychest.UpdatePVP_Trophychest (DeltaTime, Game1Instance);


			return ExitChestManager;
		}


		// draws the chest

		public void DrawTrophyManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			// chest containing padlock
			trophychest.DrawTrophychest (pointspritebatch, SpriteSheet);


			// padlocks
			trophyChestPadlockManager.DrawPadlockManager (trophychest.vLocation, pointspritebatch, SpriteSheet);

				
		}

	}
}
