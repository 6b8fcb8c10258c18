using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    static partial class MonsterData
    {
        static MonsterDataObject[] _monstersdataobjects;

        public static int[][] MonsterIndexesByLevel;

        public static MonsterDataObject NullMonster;

        internal static MonsterDataObject[] monstersdataobjects
        {
            get
            {
                // The array is built lazily on first read; SetUpMonsterStructs is expected to
                // assign it, and assigning null through the setter makes the next read rebuild it.
                if (_monstersdataobjects == null)
                {
                    SetUpMonsterStructs();
                }

                return _monstersdataobjects;
            }

            set
            {
                _monstersdataobjects = value;
            }
        }

        /// <summary>
        /// Builds the table, one entry per monster ID up to TotalNumberOfMonstersIncludingBosses,
        /// then the per-quest index lists from it. The monsters' rows (names, sprites, health,
        /// dice, levels) are not in the code, so every entry is a placeholder in the form
        /// MonsterEvolutionRectangles uses for its unfilled IDs: a 1 by 1 sprite at the sheet's
        /// corner, zero points and zero stats, found in no level.
        /// </summary>
        static void SetUpMonsterStructs()
        {
            MonsterDataObject[] monsters = new MonsterDataObject[GameFlags.TotalNumberOfMonstersIncludingBosses];

            for (int i = 0; i < monsters.Length; i++)
            {
                monsters[i] = new MonsterDataObject("", new Rectangle(0, 0, 1, 1), 0, new DiceType[0],
                    0, 0, 0, 0, 0, 0, 0, new int[0], false, 0, 0, new DiceType[15],
                    Vector2.Zero, Vector2.Zero, 0, 0, 0, 0);
            }

            _monstersdataobjects = monsters;

            SetUpLevels();
        }

        /// <summary>
        /// Returns array indexes, not monsters, of entries whose required level equals the new
        /// level exactly; null slots are skipped, and an empty list means nothing new appears.
        /// </summary>
        internal static List<int> GetMonstersForNewXPLevelReached(int NewXPLevelReached)
        {
            List<int> returnvalue = new List<int>();

            for (int i = 0; i < monstersdataobjects.Length; i++)
            {
                if (monstersdataobjects[i] != null)
                {
                    if (monstersdataobjects[i].XPLevelRequiredToAppear == NewXPLevelReached)
                    {
                        returnvalue.Add(i);
                    }
                }
            }

            return returnvalue;
        }
    }
}
