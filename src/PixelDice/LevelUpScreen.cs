/*
 * Tracks how many levels each party portrait gained, so a level-up screen can be shown or skipped;
 * IncreaseLevel records each gain and clears the skip flag.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
	internal class LevelUpScreen
	{
		int[] LevelsGainedByPortraitID;
		public bool LevelUpScreenShouldBeSkipped;

		/// <summary>
		/// Holds one entry per PartyPortraits location object, with -1 meaning no gain; the screen
		/// stays skipped until IncreaseLevel is called.
		/// </summary>
		public LevelUpScreen (PartyPortraits partyportraits)
		{
			this.LevelUpScreenShouldBeSkipped = true;
			this.LevelsGainedByPortraitID = new int[partyportraits.LocationObjects.Length];
			for(int i = 0; i < this.LevelsGainedByPortraitID.Length; i ++)
				this.LevelsGainedByPortraitID[i] = -1;
		}

		public void IncreaseLevel (int Index, int NumberOfLevelsEarned)
		{
			this.LevelUpScreenShouldBeSkipped = false;
			// Starting from -1, the entry is set to 0 before the first increase. For
			// example, gaining 2 stores 2.
			if (this.LevelsGainedByPortraitID [Index] == -1)
				this.LevelsGainedByPortraitID [Index] = 0;
			this.LevelsGainedByPortraitID [Index] += NumberOfLevelsEarned;
		}

		public void SetUpLevelUpScreen ()
		{
		}
	}
}
