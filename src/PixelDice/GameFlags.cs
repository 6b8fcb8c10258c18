using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

// a generic bool, int or float to use anywhere
namespace PixelDice
{
    class GameFlags
    {
        internal static bool InNetherRealmLegendOfEvil = false;
        internal static bool DrawGrassInfront = false;

        /// <summary>
        /// Evolved monsters use indices offset by this value from their unevolved forms.
        /// </summary>
        internal static int FirstEvolvedMonster = 1000;

        internal static int TotalNumberOfMonstersIncludingBosses = 330;

        internal static bool IsnewEventDungeonUnlocked()
        {
            // Index 1 is the area whose progress unlocks the event dungeon.
            return (Player.UnlockedLevelsPerArea[1] > 3);
        }


        // returns the unevolved index if the index is at or above the first evolved monster.

        internal static int TryToGetUnevolveMonsterIndex(int MonsterIndex)
        {
            // Example: 1005 maps to 5. Lower indices come back unchanged.
            if (MonsterIndex >= FirstEvolvedMonster)
            {
                return MonsterIndex - FirstEvolvedMonster;
            }
            return MonsterIndex;

        }
    }
}
