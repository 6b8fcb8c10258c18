/*
 * Plain data record for one spirit mission. The constructor copies its six arguments into public
 * fields with no checks, so any value, including a null monster array, is stored as given. The
 * array is held by reference, so later edits by the caller, or through the field, change the same
 * data.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace PixelDice.SpiritWorld.SpiritWorldMenu
{
    class SpiritMissionInfo
    {
        public int IndexForMonsterToBeUsedInMission;
        public int[] MonstersForMission;
        public int TargetPlayerLevelForMission;
        public int NumberOfRooms;
        public int MissionPage;
        public int MissionRow;

        public SpiritMissionInfo(int _IndexForMonsterToBeUsedInMission, int[] _MonstersForMission, int _TargetPlayerLevelForMission, int _NumberOfRooms, int _MissionPage, int _MissionRow)
        {
            IndexForMonsterToBeUsedInMission = _IndexForMonsterToBeUsedInMission;
            MonstersForMission = _MonstersForMission;
            TargetPlayerLevelForMission = _TargetPlayerLevelForMission;
            NumberOfRooms = _NumberOfRooms;
            MissionPage = _MissionPage;
            MissionRow = _MissionRow;
        }
    }
}
