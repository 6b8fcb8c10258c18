using System.Collections.Generic;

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
