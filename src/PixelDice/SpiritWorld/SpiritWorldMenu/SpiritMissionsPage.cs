/*
 * Holds the mission rows for the page chosen in SpiritWorldMenuManager.MissionPage and passes
 * update and draw calls on to each row in order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.SpiritWorld.SpiritWorldMenu
{
	class SpiritMissionsPage
	{
		//Missions Rows for this missions page
		private SpiritWorldMissionRow[] missionrow;


		public SpiritMissionsPage()
		{
			//Init the missions rows
			missionrow = new SpiritWorldMissionRow[SpiritWorldMissionArray.GetNumberOfMissionRowsForThisPageOfTheSpiritWorld(SpiritWorldMenuManager.MissionPage)];

			// The row count is read only once, in the constructor, so changing MissionPage later
			// has no effect until a new page object is built.
			for (int i = 0; i < missionrow.Length; i++)
			{
				missionrow[i] = new SpiritWorldMissionRow(i, SpiritWorldMenuManager.MissionPage);
			}
		}

		public void UpdateMissionPage()
		{
			for (int i = 0; i < missionrow.Length; i++)
			{
				missionrow[i].UpdateMissionRow();
			}
		}

		public void DrawMissionPage()
		{
			for (int i = 0; i < missionrow.Length; i++)
			{
				missionrow[i].DrawMissionRow();
			}
		}
	}
}
