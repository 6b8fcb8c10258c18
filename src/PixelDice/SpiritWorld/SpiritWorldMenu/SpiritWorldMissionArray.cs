using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


//This an array of all the missions within the spirit world and the info about the specific mission within it, this also deals with the info about the missions

namespace PixelDice.SpiritWorld.SpiritWorldMenu
{
	/// <summary>
	/// Mission data is held statically and shared by every caller.
	/// </summary>
	class SpiritWorldMissionArray
	{
		internal static SpiritMissionInfo[] spiritMissionDataArray;

		//This creates the array of mission options
		internal static void CreateSpiritMissionInfo()
		{
			// An empty array, so page row counts come out as zero until SpawnMissionDataArray
			// fills the data first.
			spiritMissionDataArray = new SpiritMissionInfo[0];
		}

		//The number of mission rows for this page which, which is the total number of mission icon then I need subtract the number of page spaces

		internal static int GetNumberOfMissionRowsForThisPageOfTheSpiritWorld(int Page)
		{
			//Check to make sure that this is not null
			if (spiritMissionDataArray == null)
			{
				// Fills in lazily so the loop below never runs over a null array.
				CreateSpiritMissionInfo();
			}

			//So the number of mission rows then plus one
			int numberofmissionrows = 0;

			//These are the potential spaces within the mission rows so I need to subtract these
			List<int> listofmissionspaces = new List<int>();

			//Go Though and find how many icon are for this page
			for(int i = 0; i < spiritMissionDataArray.Length; i++)
			{
				if(spiritMissionDataArray[i].MissionPage == Page)
				{
					bool readytospawn = false;
				}
			}

			// The loop never adds to this count, so the result is always zero.
			return numberofmissionrows;
		}

		//This is the number of icons for this mission
		internal static int GetNumberOfIconesForThisMission()
		{

			// A fixed count that ignores any mission.
			return 5;
		}

		/// <summary>
		/// Only fills the data while it is null, so calling it after CreateSpiritMissionInfo has
		/// set an empty array leaves that empty array in place.
		/// </summary>
		public void SpawnMissionDataArray()
		{
			if(spiritMissionDataArray == null)
			{
				spiritMissionDataArray = new SpiritMissionInfo[]
				{
					//LevelUpMissionInfo
					new SpiritMissionInfo(0, new int[]{0,1}, 0, 0, 0, 0)
				};

				
			}
		}
	}
}
