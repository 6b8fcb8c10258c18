using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;

using PixelDice.PVP_Mode;
using PixelDice.Metrics;

namespace PixelDice.PVP_Criticals
{
	/// <summary>
	/// Places one padlock per critical needed, then unlocks them one after another in random order
	/// while new criticals wait to be shown.
	/// </summary>
	class PVP_TrophyChestPadlockManager
	{
		// member vars
	
		// padlockes manager for going through each padlock and resetting the bing award for each pad (so it doesnt sprat trophy dice when not explodin
		// the padlocks

		public bool PadlockExplosionSequenceActive;
		private Padlock[] padlocks;
		private float ExplosionTimer;


		// for chest management
		public void SetUpPadlocakManagerAtStartOfGame()
		{
			PadlockExplosionSequenceActive = false;
			// Needs the critical target to be set before setup, and the chest constructor must
			// have run first, because it sets the width and height used below.
			padlocks = new Padlock[PVP_Critical_Manager.CriticalTarget];

			for (int i = 0; i < padlocks.Length; i++) {
				padlocks [i] = new Padlock ();



				// origin of padlock
				padlocks [i].DrawOrigin += new Vector2 (0, PVP_Trophychest.ShectWisthAtPadlockHeight_And_PadlockHeightInChest.Y);
				padlocks [i].DrawOrigin.X += PVP_Trophychest.ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X * 0.5f;  // shift to the left

				// Spaces the padlocks evenly across the chest width; for example, width 75 with 4
				// padlocks gives a 15 pixel gap, placing them 15, 30, 45 and 60 pixels from one
				// side.
				float gap = PVP_Trophychest.ShectWisthAtPadlockHeight_And_PadlockHeightInChest.X / (padlocks.Length + 1);
				padlocks [i].DrawOrigin.X -= gap * (i + 1);

				padlocks [i].scale = Game1.PixelScale;


			}
		}



		/// <summary>
		/// Starts the first padlock; each finished padlock then starts the next while any criticals
		/// wait to be shown.
		/// </summary>
		public void BeginPadlockSequence()
		{
			PadlockExplosionSequenceActive = true;
			ActivateRandomPadlockToExplode ();
		}



		// targets a locked padlock to begin it's destoryinmg sequencer (all being locked is exit condition for padlock sequence)
		private bool ActivateRandomPadlockToExplode()
		{
			bool SequenceComplete = false;
			ExplosionTimer = 0;

			// With nothing waiting to be shown, no padlock starts and the sequence reports it is
			// complete.
			if (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0) {
				// get the number of padlock still locked
				int NumLocks = 0;
				for (int i = 0; i < padlocks.Length; i++) {
					if (padlocks [i].StillLocked == true) {
						NumLocks++;
					}
				}

		

				// using locked number and pseudo random, pick a locked loack.
				int RandomPosition = Game1.Rnd.Next (0, NumLocks);

				for (int j = 0; j < padlocks.Length; j++) {
					if (padlocks [j].StillLocked == true) {
						// when we count down to zero, begin destoryin pad
						if (RandomPosition == 0) {
							// The countdown goes below zero after the chosen padlock, so only one
							// padlock starts per call.
							padlocks [j].BegingDestroyPadlockSequence ();
						}
						RandomPosition--;
					}
				}
			}
			// choose boolean for where there are no more padlocks to be unlocked
			else {
				SequenceComplete = true;
			}

			return SequenceComplete;
		}


	

		// Updates the manager - trophy chest in effect as this is meant to be composed into one,, the pad locks dont make sense without a chest
		// so i wont spin this off as a Trophychest_PadlockManager
		public bool UpdatePadlockManager(float DeltaTime, PoisonDeathEffect particles, out int NewCriticalsComplete)
		{
			bool SequenceComplete = false;
			NewCriticalsComplete = 0; 

			// do padlock updates
			bool DoActivateNewPadlock = false;
			for (int i = 0; i < padlocks.Length; i++) {
				// Returns true on the frame a padlock finishes bursting, which counts one critical
				// as shown and earned.
				DoActivateNewPadlock = padlocks[i].UpdateBadlock(DeltaTime);

				// activate padlock for new padlock explosion
				if (DoActivateNewPadlock == true) {

					// Each burst moves one critical from waiting to earned.
					PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown--;
					PVP_Critical_Manager.CritcalsEarned++;

					if (PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0) {
						ActivateRandomPadlockToExplode();
						NewCriticalsComplete++;
					}


					// if this was the last padlock activated
					else {
						NewCriticalsComplete++;
						SequenceComplete = true;
					}

					// LAST CRIT & FINAL ARGUMENT BASED ON ALL CRITCALS BEING DONE!
					// (there are too many criticals, they have to be key so that they lock the menu of inspected dice powers out)
					if (PVP_Critical_Manager.CritcalsEarned >= PVP_Critical_Manager.CriticalTarget) {
						// Once the target is reached, every critical is finished and the waiting
						// count is cleared, so no further padlock starts.
						for (int c = 0; c < PVP_Critical_Manager.criticals.Length; c++) {
							PVP_Critical_Manager.criticals [c].KillCriticalBecauseCOmpleteObjectives ();
						}
						// set new criticals wiaitin to bve shown to zero as this point
						PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown = 0;
					}


					// particle effect
					particles.SpawnPosionDeathEffect(padlocks[i].vLocation - padlocks [i].DrawOrigin * padlocks[i].scale,
						new Vector3(1f, 1f, 1f), 1f , 0.7f, 25, new Vector3(0.8f, 0.6f, 0), 0.50f);
				}
			}

			// test for all padlocks being locked so we can exit the padlock Seauence
			if (PadlockExplosionSequenceActive == true) {
				int CountLocked = 0;
				for (int i = 0; i < padlocks.Length; i++) {
					if (padlocks [i].StillLocked == true) {
						CountLocked++;
					}
				}

				// remove these critical count as an exit condition for the padlock sequence as the master boolean "PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown" is used to moderate the number of critcals achieved a menu session
				// only allowing for upto four popping at once, this is for graphical reasooons and recurion resons (previously admin_fix)
				if (CountLocked == 0 && PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown > 0) {
					PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown = 0;
					SequenceComplete = true;
				}
				else if(CountLocked == 0 && PVP_Critical_Manager.NewCriticalsAchieved_WaitingToBeSHown == 0) {
					SequenceComplete = true;
				}
			}


			return SequenceComplete;
		}




		// draws the padlocks on the chest
		public void DrawPadlockManager(Vector2 Parent_TrophyChectLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			// padlocks
			for (int i = 0; i < padlocks.Length; i++) {

				// Rescaled every frame so the padlocks follow any change in pixel scale.
				padlocks [i].scale = Game1.PixelScale;
				padlocks [i].DrawPadlock(Parent_TrophyChectLocation, pointspritebatch, SpriteSheet);
			}
		}




	}
}
