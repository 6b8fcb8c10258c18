/*
 * Owns one SpiritMissionsPage, which the constructor creates, and forwards each per-frame update
 * and draw call straight to it, so callers drive the page through this wrapper's two methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace PixelDice.SpiritWorld.SpiritWorldMenu
{
    class MissionArrayDisplay_Manager
    {

        SpiritMissionsPage missionpage;

        public MissionArrayDisplay_Manager()
        {
            missionpage = new SpiritMissionsPage();
        }

       public void  UpdateMissionArrayDisplayManager()
        {
            missionpage.UpdateMissionPage();
        }

        public void  DrawMissionDisplayManager()
        {
            // Call Page draw
            missionpage.DrawMissionPage();
        }
    }
}
