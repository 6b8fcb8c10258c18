/*
 * Holds one row of mission icons and passes update and draw calls on to each icon in turn.
 */
using Microsoft.Xna.Framework;

namespace PixelDice.SpiritWorld.SpiritWorldMenu
{
	class SpiritWorldMissionRow
	{
		//Mission icons for this row
		private SpiritModeMissionIcon[] missionicons;

		public SpiritWorldMissionRow(int IndexForThisRow, int Page)
		{
			// Every row gets exactly two icons, whatever its row index or page.
			missionicons = new SpiritModeMissionIcon[2];

			for(int i = 0; i < missionicons.Length; i++)
			{
				missionicons[i] = new SpiritModeMissionIcon();
			}
		}

		public void UpdateMissionRow()
		{
			for (int i = 0; i < missionicons.Length; i++)
			{
				missionicons[i].UpdateMissionIcon();
			}
		}

		public void DrawMissionRow()
		{
			for (int i = 0; i < missionicons.Length; i++)
			{
				missionicons[i].DrawMissionIcon();
			}
		}
	}
}
