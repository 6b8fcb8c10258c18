/*
 * Owns one mission display manager and passes every update and draw call straight to it. Its
 * static MissionPage is the page that SpiritMissionsPage reads when it builds its rows.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice.SpiritWorld.SpiritWorldMenu
{
	class SpiritWorldMenuManager
	{
		//Select what Mission page this is going Slowly this left to right
		internal static int MissionPage;
		private MissionArrayDisplay_Manager missiondisplay;

		public SpiritWorldMenuManager()
		{
			missiondisplay = new MissionArrayDisplay_Manager();
		}

		public void UpdateSpiritWorldMenuManager()
		{
			missiondisplay.UpdateMissionArrayDisplayManager();
		}

		public void DrawSpiritWorldMenuManager()
		{
			missiondisplay.DrawMissionDisplayManager();
		}

		
	}
}
