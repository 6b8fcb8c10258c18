using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine.Localization;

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
        /// then the per-quest index lists from it. The evolved forms take their base ID plus
        /// FirstEvolvedMonster, so the table reaches that far; the slots between are left null. The monsters' rows (sprites, health, dice,
        /// levels) are not in the code, so every entry is a placeholder, alike but for the values
        /// its ID gives: named by the
        /// StringID MonsterName_ keys in their order (the boss table and the tutorial find their
        /// monsters by these names; row 1 takes the tutorial's first monster's, below), a 1 by 1 sprite as MonsterEvolutionRectangles has for its
        /// unfilled IDs, in the sheet's top row at its ID's column (so no two monsters share a
        /// picture, which DNALoot's picture changes need), 10 health, one attack die rolled
        /// once a turn, rarity 1, found in every quest from the XP level ID / 10 (rows 0 to 9 meet
        /// every hero, and each XP level from 1 to 32 reveals ten). Its sticker tier is ID / 50 and its
        /// set ID / 5 % 10 (five base monsters to a set, ten sets to a tier, tiers 0 to 6), and its
        /// capture dice are its tier, so tier 0 is caught without the capture dice game, as the
        /// first area's capture tutorial needs while capture dice are off. Quest 0 (the list a
        /// monster made outside a level, the freedom room and the chance fight draw from) holds
        /// the first row only: a monster found there gets no DNA pick (GameBalancing_DNADrop),
        /// so the others are found in every quest from 1. Each evolved form is the same placeholder
        /// (its capture dice too) at its own ID's column, with an empty name (the look-ups by name
        /// take the last match, and must find the base forms), no sticker, and found in no quest.
        /// </summary>
        static void SetUpMonsterStructs()
        {
            MonsterDataObject[] monsters = new MonsterDataObject[GameFlags.FirstEvolvedMonster + GameFlags.TotalNumberOfMonstersIncludingBosses];

            int[] AllQuests = new int[Game1.NumberOfQuests];
            for (int Q = 0; Q < AllQuests.Length; Q++)
            {
                AllQuests[Q] = Q;
            }
            int[] QuestsFromOne = new int[AllQuests.Length - 1];
            Array.Copy(AllQuests, 1, QuestsFromOne, 0, QuestsFromOne.Length);

            int i = 0;
            foreach (StringID TextID in Enum.GetValues(typeof(StringID)))
            {
                if (i < GameFlags.TotalNumberOfMonstersIncludingBosses && TextID.ToString().StartsWith("MonsterName_"))
                {
                    int StickerTier = i / 50;
                    monsters[i] = new MonsterDataObject(Localization.GetText((int)TextID), new Rectangle(i, 0, 1, 1), 10,
                        new DiceType[] { DiceType.Attack }, 0, 1, 1, 0, 1, 1, 1, i == 0 ? AllQuests : QuestsFromOne, false, 0, 1, new DiceType[15],
                        Vector2.Zero, Vector2.Zero, i / 10, 0, 1, StickerTier, _StickerSetteir: StickerTier, _StickerSet: i / 5 % 10);
                    monsters[i + GameFlags.FirstEvolvedMonster] = new MonsterDataObject("", new Rectangle(i + GameFlags.FirstEvolvedMonster, 0, 1, 1), 10,
                        new DiceType[] { DiceType.Attack }, 0, 1, 1, 0, 1, 1, 1, new int[0], false, 0, 1, new DiceType[15],
                        Vector2.Zero, Vector2.Zero, 0, 0, 1, StickerTier);
                    i++;
                }
            }

            // SaveLoad.SaveThisPlayer writes no save for a player with a won level who has not seen monster 1,
            // so monster 1 is one the first level shows every player: the tutorial's first monster (StringID
            // 206) and row 1 swap names.
            int FirstTutorialMonster = Array.FindLastIndex(monsters, Monster => Monster != null && Monster.Name == Localization.GetText(206));
            monsters[FirstTutorialMonster].Name = monsters[1].Name;
            monsters[1].Name = Localization.GetText(206);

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
