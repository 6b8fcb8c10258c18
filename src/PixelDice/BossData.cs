/*
 * Describes bosses and links them to monsters by name. BossDataArray builds a fixed table of
 * fifty-one entries the first time it is read. GetBaseMonsterIDFromBossMonster and
 * IsThisMonsterABoss compare BossName with the Name of MonsterData.monstersdataobjects entries to
 * go from a boss to its monster index and back. Both lookups depend on the localized names in the
 * two tables being exactly equal.
 */
namespace PixelDice
{
    /// <summary>
    /// One table row: display name, health, item IDs, draw scale and the level it belongs to.
    /// </summary>
    class BossData 
    {
        public string BossName;
        public int Health;
        public int[] ItemsbyID;
        public float ScaleMultiplier;
        public int AssociatedLevel;


        public BossData()
        {
        }

        /// <summary>
        /// Only five of the arguments are stored in fields.
        /// </summary>
        public BossData(string bossname, int health, int[] itemsbyID, bool RandomItems, DicePointsType mainElement, float scalemultiplier, int associatedLevel)
        {
            BossName = bossname;
            Health = health;
            ItemsbyID = itemsbyID;
            ScaleMultiplier = scalemultiplier;
            AssociatedLevel = associatedLevel;
        }


        /// <summary>
        /// Scans every monster and returns the index of the last one whose name equals the boss's
        /// name, or -1 if none match. Null monster entries are skipped. BossIndex must be a valid
        /// index into bossDataArray.
        /// </summary>
        internal static int GetBaseMonsterIDFromBossMonster(int BossIndex)
        {

            int MonsterID = -1;
            for (int CheckMonster = 0; CheckMonster < MonsterData.monstersdataobjects.Length; CheckMonster++)
            {
                if (MonsterData.monstersdataobjects[CheckMonster] != null && MonsterData.monstersdataobjects[CheckMonster].Name == BossDataArray.bossDataArray[BossIndex].BossName)
                {
                    MonsterID = CheckMonster;
                }
            }
            return MonsterID;
        }

        /// <summary>
        /// Reports whether a monster's name matches any boss, and returns that boss's
        /// AssociatedLevel through the out parameter, or -1 if none matches. A null monster entry
        /// always yields false.
        /// </summary>
        internal static bool IsThisMonsterABoss(int MonsterArrayIndex, out int LevelIndexIfBoss)
        {
            bool IsBoss = false;
            LevelIndexIfBoss = -1;
            for (int CheckName = 0; CheckName < BossDataArray.bossDataArray.Length; CheckName++)
            {
                // The !IsBoss test makes the first matching boss win. The loop still runs to the
                // end but changes nothing after a match.
                if (!IsBoss && BossDataArray.bossDataArray[CheckName] != null && MonsterData.monstersdataobjects[MonsterArrayIndex] != null && BossDataArray.bossDataArray[CheckName].BossName == MonsterData.monstersdataobjects[MonsterArrayIndex].Name)
                {
                    IsBoss = true;
                    LevelIndexIfBoss = BossDataArray.bossDataArray[CheckName].AssociatedLevel;
                }
            }
            return IsBoss;
        }

    }

    /// <summary>
    /// Lazily built, shared lookup table of bosses indexed from 0 to 50.
    /// </summary>
    static class BossDataArray
    {
        static BossData[] _bossDataArray;
        internal static BossData[] bossDataArray
        {
            get
            {
                // The table is built on first read. Assigning null through the setter makes the
                // next read rebuild it.
                if (_bossDataArray == null)
                {
                    SetUpBossDataArray();
                }
                return BossDataArray._bossDataArray;
            }
            set
            {
                BossDataArray._bossDataArray = value;
            }

        }

        /// <summary>
        /// Fills the table. Names come from localization, so the table reflects the language active
        /// when it is first read.
        /// </summary>
        private static void SetUpBossDataArray()
        {


            // Assigning through the property first means the indexed writes below read a non-null
            // array and do not trigger setup again.
            bossDataArray = new BossData[51];

            //0
            bossDataArray[0] = new BossData("null", 00, new int[] { }, false, DicePointsType.Attack, 00, 00);
            
            //1XX
            bossDataArray[1] = new BossData(SEngine.Localization.Localization.GetText(283), 30, new int[] { }, false, DicePointsType.Attack, 5, 1);
            // Rows 1 to 10 use AssociatedLevel values 1 to 10. Each later group of ten uses the
            // next hundred, from 101 to 110 up to 401 to 410, and those values are what
            // IsThisMonsterABoss returns.
            bossDataArray[2] = new BossData(SEngine.Localization.Localization.GetText(258), 35, new int[] { }, false, DicePointsType.Attack, (11), 2);
            bossDataArray[3] = new BossData(SEngine.Localization.Localization.GetText(284), 45, new int[] { }, false, DicePointsType.Attack,2, 3);
            bossDataArray[4] = new BossData(SEngine.Localization.Localization.GetText(299), 65, new int[] { }, false, DicePointsType.Attack, 2, 4);
            bossDataArray[5] = new BossData(SEngine.Localization.Localization.GetText(279), 68, new int[] { }, false, DicePointsType.Attack, 5, 5);
            bossDataArray[6] = new BossData(SEngine.Localization.Localization.GetText(290), 75, new int[] { }, false, DicePointsType.Attack, 7, 6);
            bossDataArray[7] = new BossData(SEngine.Localization.Localization.GetText(292), 100, new int[] { }, false, DicePointsType.Attack, 8, 7);
            bossDataArray[8] = new BossData(SEngine.Localization.Localization.GetText(291), 450, new int[] { }, false, DicePointsType.Attack, 5, 8);
            bossDataArray[9] = new BossData(SEngine.Localization.Localization.GetText(301), 470, new int[] { }, false, DicePointsType.Attack, 3, 9);
            bossDataArray[10] =new BossData(SEngine.Localization.Localization.GetText(269), 465, new int[] { }, false, DicePointsType.Attack, 4, 10);

            //2XX
            bossDataArray[11] = new BossData(SEngine.Localization.Localization.GetText(274), 120, new int[] { }, false, DicePointsType.Attack, 4, 101);
            // Constructor argument order: name, health, items, random flag, element, scale
            // multiplier, level.
            bossDataArray[12] = new BossData(SEngine.Localization.Localization.GetText(275), 130, new int[] { }, false, DicePointsType.Attack, 4, 102);
            bossDataArray[13] = new BossData(SEngine.Localization.Localization.GetText(303), 120, new int[] { }, false, DicePointsType.Attack, 6, 103);
            bossDataArray[14] = new BossData(SEngine.Localization.Localization.GetText(294), 150, new int[] { }, false, DicePointsType.Attack, 5, 104);
            bossDataArray[15] = new BossData(SEngine.Localization.Localization.GetText(265), 145, new int[] { }, false, DicePointsType.Attack, 8, 105);
            bossDataArray[16] = new BossData(SEngine.Localization.Localization.GetText(287), 155, new int[] { }, false, DicePointsType.Attack, 4, 106);
            bossDataArray[17] = new BossData(SEngine.Localization.Localization.GetText(298), 160, new int[] { }, false, DicePointsType.Attack, 6, 107);
            bossDataArray[18] = new BossData(SEngine.Localization.Localization.GetText(302), 480, new int[] { }, false, DicePointsType.Attack, 4, 108);
            bossDataArray[19] = new BossData(SEngine.Localization.Localization.GetText(268), 500, new int[] { }, false, DicePointsType.Attack, 5, 109);
            bossDataArray[20] = new BossData(SEngine.Localization.Localization.GetText(266), 470, new int[] { }, false, DicePointsType.Attack, 6, 110);

            //3XX
            bossDataArray[21] = new BossData(SEngine.Localization.Localization.GetText(281), 170, new int[] { }, false, DicePointsType.Attack, 6, 201);
            // This group's scale values range from 4 to 12.
            bossDataArray[22] = new BossData(SEngine.Localization.Localization.GetText(296), 200, new int[] { }, false, DicePointsType.Attack, 12, 202);
            bossDataArray[23] = new BossData(SEngine.Localization.Localization.GetText(282), 250, new int[] { }, false, DicePointsType.Attack, 4, 203);
            bossDataArray[24] = new BossData(SEngine.Localization.Localization.GetText(260), 285, new int[] { }, false, DicePointsType.Attack, 5, 204);
            bossDataArray[25] = new BossData(SEngine.Localization.Localization.GetText(277), 320, new int[] { }, false, DicePointsType.Attack, 4, 205);
            bossDataArray[26] = new BossData(SEngine.Localization.Localization.GetText(270), 400, new int[] { }, false, DicePointsType.Attack, 4, 206);
            bossDataArray[27] = new BossData(SEngine.Localization.Localization.GetText(288), 465, new int[] { }, false, DicePointsType.Attack, 7, 207);
            bossDataArray[28] = new BossData(SEngine.Localization.Localization.GetText(295), 600, new int[] { }, false, DicePointsType.Attack, 5, 208);
            bossDataArray[29] = new BossData(SEngine.Localization.Localization.GetText(263), 625, new int[] { }, false, DicePointsType.Attack, 6, 209);
            bossDataArray[30] = new BossData(SEngine.Localization.Localization.GetText(257), 635, new int[] { }, false, DicePointsType.Attack, 7, 210);

            //4XX
            bossDataArray[31] = new BossData(SEngine.Localization.Localization.GetText(267), 180, new int[] { }, false, DicePointsType.Attack, 6, 301);
            // Health in this group runs from 180 to 650, though it does not rise strictly with
            // each row.
            bossDataArray[32] = new BossData(SEngine.Localization.Localization.GetText(286), 200, new int[] { }, false, DicePointsType.Attack, 5, 302);
            bossDataArray[33] = new BossData(SEngine.Localization.Localization.GetText(261), 250, new int[] { }, false, DicePointsType.Attack, 4, 303);
            bossDataArray[34] = new BossData(SEngine.Localization.Localization.GetText(273), 350, new int[] { }, false, DicePointsType.Attack, 5, 304);
            bossDataArray[35] = new BossData(SEngine.Localization.Localization.GetText(262), 385, new int[] { }, false, DicePointsType.Attack, 8, 305);
            bossDataArray[36] = new BossData(SEngine.Localization.Localization.GetText(264), 500, new int[] { }, false, DicePointsType.Attack, 9, 306);
            bossDataArray[37] = new BossData(SEngine.Localization.Localization.GetText(293), 450, new int[] { }, false, DicePointsType.Attack, 6, 307);
            bossDataArray[38] = new BossData(SEngine.Localization.Localization.GetText(259), 610, new int[] { }, false, DicePointsType.Attack, 5, 308);
            bossDataArray[39] = new BossData(SEngine.Localization.Localization.GetText(297), 595, new int[] { }, false, DicePointsType.Attack, 4, 309);
            bossDataArray[40] = new BossData(SEngine.Localization.Localization.GetText(276), 650, new int[] { }, false, DicePointsType.Attack, 7, 310);

            //5XX
            bossDataArray[41] = new BossData(SEngine.Localization.Localization.GetText(271), 185, new int[] { }, false, DicePointsType.Attack, 6, 401);
            // The last group fills indexes 41 to 50, the final slots of the fifty-one-entry array.
            bossDataArray[42] = new BossData(SEngine.Localization.Localization.GetText(304), 220, new int[] { }, false, DicePointsType.Attack, 4, 402);
            bossDataArray[43] = new BossData(SEngine.Localization.Localization.GetText(280), 280, new int[] { }, false, DicePointsType.Attack, 4, 403);
            bossDataArray[44] = new BossData(SEngine.Localization.Localization.GetText(300), 375, new int[] { }, false, DicePointsType.Attack, 5, 404);
            bossDataArray[45] = new BossData(SEngine.Localization.Localization.GetText(256), 350, new int[] { }, false, DicePointsType.Attack, 4, 405);
            bossDataArray[46] = new BossData(SEngine.Localization.Localization.GetText(289), 400, new int[] { }, false, DicePointsType.Attack, 4, 406);
            bossDataArray[47] = new BossData(SEngine.Localization.Localization.GetText(278), 485, new int[] { }, false, DicePointsType.Attack, 6, 407);
            bossDataArray[48] = new BossData(SEngine.Localization.Localization.GetText(305), 600, new int[] { }, false, DicePointsType.Attack, 8, 408);
            bossDataArray[49] = new BossData(SEngine.Localization.Localization.GetText(306), 610, new int[] { }, false, DicePointsType.Attack, 4, 409);
            bossDataArray[50] = new BossData(SEngine.Localization.Localization.GetText(272), 620, new int[] { }, false, DicePointsType.Attack, 7, 410);
        }

    
    }
}
