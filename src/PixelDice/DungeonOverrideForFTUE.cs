/*
 * Decides whether the current level should use a fixed room count, based on the player's progress
 * in the first two world map areas. Each rule needs a specific completed/unlocked pair in Player's
 * per-area counters, plus a matching Game1.ActiveevelNow and WorldMap.ActiveAreainWorldMap. When a
 * rule matches, the method returns true and gives the room count through the out parameter.
 * Otherwise it returns false with -1.
 */
using SEngine.Localization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
	internal class DungeonOverrideForFTUE
	{
        /// <summary>
        /// checks to see if dungeon needs an override for the room count.  Right now this is only for the first levels of the first two areas
        /// </summary>
		internal static bool CheckDungeonRoomCount(out int NewRoomCount)
		{
            bool result = false;
            // -1 is what callers receive whenever no rule matches.
            NewRoomCount = -1;

            // For example, with area 0 at 1 completed and 2 unlocked, level 2 active and the
            // Nearby Village zone showing, the second rule sets the room count to 3. At most one
            // rule can match, because each one needs a different active level number.
            if (Player.CompletedLevelsPerArea[0] == 0 && Player.UnlockedLevelsPerArea[0] == 1 &&
               Game1.ActiveevelNow == 1 && WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                result = true;
                NewRoomCount = 2;
            }
            if (Player.CompletedLevelsPerArea[0] == 1 && Player.UnlockedLevelsPerArea[0] == 2 &&
               Game1.ActiveevelNow == 2 && WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                result = true;
                NewRoomCount = 3;
            }
            if (Player.CompletedLevelsPerArea[0] == 2 && Player.UnlockedLevelsPerArea[0] == 3 &&
               Game1.ActiveevelNow == 3 && WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                result = true;
                NewRoomCount = 2;
            }
            if (Player.CompletedLevelsPerArea[0] == 3 && Player.UnlockedLevelsPerArea[0] == 4 &&
               Game1.ActiveevelNow == 4 && WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
            {
                result = true;
                NewRoomCount = 2;
            }
            // From here the rules form one if/else chain. The counter pair picks a single branch
            // before the level and zone are checked, so the area 1 rules are tested only when area
            // 0 is not at 4/5, 5/6 or 6/7.
            if (Player.CompletedLevelsPerArea[0] == 4 && Player.UnlockedLevelsPerArea[0] == 5)
            {
                if (Game1.ActiveevelNow == 5 && WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
                {
                    result = true;
                    NewRoomCount = 3;
                }
            }
            else if (Player.CompletedLevelsPerArea[0] == 5 && Player.UnlockedLevelsPerArea[0] == 6)
            {
                if (Game1.ActiveevelNow == 6 && WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
                {
                    result = true;
                    NewRoomCount = 2;
                }
            }
            else if (Player.CompletedLevelsPerArea[0] == 6 && Player.UnlockedLevelsPerArea[0] == 7)
            {
                if (Game1.ActiveevelNow == 7 && WorldMap.ActiveAreainWorldMap == WorldMapZone.NearbyVillage)
                {
                    result = true;
                    NewRoomCount = 1;
                }
            }
            else if (Player.CompletedLevelsPerArea[1] == 0 && Player.UnlockedLevelsPerArea[1] == 1)
            {
                if (Game1.ActiveevelNow == 101 && WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
                {
                    result = true;
                    NewRoomCount = 3;
                }
            }
            else if (Player.CompletedLevelsPerArea[1] == 1 && Player.UnlockedLevelsPerArea[1] == 2)
            {
                if (Game1.ActiveevelNow == 102 && WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
                {
                    result = true;
                    NewRoomCount = 3;
                }
            }
            else if (Player.CompletedLevelsPerArea[1] == 2 && Player.UnlockedLevelsPerArea[1] == 3)
            {
                if (Game1.ActiveevelNow == 103 && WorldMap.ActiveAreainWorldMap == WorldMapZone.ValleyofTombs)
                {
                    result = true;
                    NewRoomCount = 3;
                }
            }
            return result;
		}
		
	}
}
