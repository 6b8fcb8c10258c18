/*
 * Holds a lazily built table of tower boss entries and picks bosses from it. Each entry has a
 * level range and a flag marking whether it has appeared in the current tower.
 * GetBaseMonsterIDFromRiskyTowerBossMonster randomly picks one entry that fits the current room
 * and has not appeared yet, flags it, and returns its table index through an out parameter. It
 * then maps the entry's boss name to an index in the general monster data.
 * ResetRiskyTowerMonsterArray clears every flag so that all entries can be picked again in the
 * next tower.
 */
using System.Linq;
using PixelDice;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.RiskyTower
{
    /// <summary>
    /// All state is static, so every caller shares one table and one set of appeared flags.
    /// </summary>
    class RiskyTower_MonsterData
    {
        /// <summary>
        /// Stays null until first read through the property, or until something is assigned to it.
        /// </summary>
        static RiskyTowerMonsterDataObject[] _RiskyTowerMonsterData;
        internal static RiskyTowerMonsterDataObject[] RiskyTowerMonsterData
        {
            // Any read builds the table on first use, so callers never see null unless null is
            // assigned later through the setter.
            get
            {
                if (_RiskyTowerMonsterData == null)
                {
                    SetUpRiskyTowerMonsterData();
                }
                return _RiskyTowerMonsterData;
            }
            // SetUpRiskyTowerMonsterData assigns through this setter, which is what makes the null
            // check above pass on later reads.
            set { _RiskyTowerMonsterData = value; }
        }

        /// <summary>
        /// Reading the property here also builds the table if it has not been built, so this is
        /// safe to call before any boss has been picked.
        /// </summary>
        internal static void ResetRiskyTowerMonsterArray()
        {
            for (int i = 0; i < RiskyTowerMonsterData.Length; i++)
            {
                // Without clearing these flags, entries picked in an earlier tower would stay out
                // of the pool for good, and the pool for a room range would shrink to nothing.
                RiskyTowerMonsterData[i].HasAppearedInThisTower = false;
            }
            // Called only after every flag has been cleared, so the whole tower-state reset
            // happens in one step.
            MiniTowerProgressRecorder.ResetTower();
        }

        /// <summary>
        /// Returns an index into MonsterData, and through the out parameter the index of the chosen
        /// entry in this class's table. In a story or treasure room nothing is picked or flagged:
        /// the out value stays 0 and the base ID of entry 0 is returned.
        /// </summary>
        internal static int GetBaseMonsterIDFromRiskyTowerBossMonster(out int CurrentIDFromRiskyTowerMonsterArray, Game1 Game1Instance)
        {
            // The out parameter must be set on every path; 0 also serves as the fallback when no
            // entry gets chosen.
            CurrentIDFromRiskyTowerMonsterArray = 0;

            //based upon level of hero/CurrentRoom, we need to get a number of boss to send
            var RandomVar = Game1.Rnd.Next(0, RiskyTowerMonsterData.Length);

            bool SpawnBossSet = false;
            // Used first as the count of eligible entries, then as a countdown to the chosen one.
            int MonstersInPool = 0;

            // Only this check needs the instance argument; the story-room flag is read statically.
            if (!Game1.StoryRoomActiveNow && !Game1Instance.TreasureRoomActiveNow)
            {
                for (int i = 0; i < RiskyTowerMonsterData.Length; i++)
                {
                    // Both level bounds are inclusive. An entry with lowest level 6 and highest
                    // level 10 qualifies in rooms 6 through 10, and only while it has not yet
                    // appeared in this tower.
                    if (RiskyTowerMonsterData[i].LowestLevelCanAppear <= Game1.CurrentRoom && Game1.CurrentRoom <= RiskyTowerMonsterData[i].HighestLevelCanAppear && RiskyTowerMonsterData[i].HasAppearedInThisTower == false)
                    {
                        MonstersInPool++;
                    }
                }

                // Picks a position among the eligible entries. The random value falls in 0 to
                // count-1, and the increment below turns it into a 1-based position from 1 to
                // count.
                MonstersInPool = Game1.Rnd.Next(0, MonstersInPool);
                MonstersInPool++;

                // The second pass walks the same entries in the same order and counts down to the
                // chosen position. For example, if entries 8, 9 and 10 are the only eligible ones,
                // the count is 3. A random 1 becomes position 2, the counter reaches 0 at entry 9,
                // and entry 9 is chosen.
                for (int i = 0; i < RiskyTowerMonsterData.Length; i++)
                {
                    // This condition must match the counting condition above exactly. If they
                    // differed, the chosen position could point past the last match, and nothing
                    // would be picked.
                    if (RiskyTowerMonsterData[i].LowestLevelCanAppear <= Game1.CurrentRoom && Game1.CurrentRoom <= RiskyTowerMonsterData[i].HighestLevelCanAppear && RiskyTowerMonsterData[i].HasAppearedInThisTower == false)
                    {
                        MonstersInPool--;

                        // After the match the counter keeps falling below 0, so it can reach 0
                        // only once. The loop can run to the end without choosing a second entry.
                        if (MonstersInPool == 0)
                        {
                            // Flagging the entry keeps it out of every later pick until
                            // ResetRiskyTowerMonsterArray runs.
                            RiskyTowerMonsterData[i].HasAppearedInThisTower = true;
                            CurrentIDFromRiskyTowerMonsterArray = i;
                            SpawnBossSet = true;
                        }
                    }
                }

                // This is reached when no entry fits the current room or all fitting entries have
                // already appeared. The second pass then cannot reach 0, the out value stays 0,
                // and entry 0's base ID is used.
                if (SpawnBossSet == false)
                {
                    System.Console.WriteLine("THINGS HAVE GONE BAD MONSTER SPAWN WISE");
                }
            }
            //return base monster ID from monster data
            return GetBaseIDForThisMonster(CurrentIDFromRiskyTowerMonsterArray);
        }

        //return id based upon boss name in array
        static int GetBaseIDForThisMonster(int CurrentIDFromRiskyTowerMonsterArray)
        {
            // Stays 0 when no name matches, so an unmatched boss name maps to MonsterData index 0.
            int BaseMonsterID = 0;
            // The array length is read once into c, which the match branch also uses to end the
            // loop.
            for (int i = 0, c = MonsterData.monstersdataobjects.Length; i < c; i++)
            {
                // The null test comes first, so that an empty slot's Name is never read. Only
                // indexes below FirstEvolvedMonster are searched, so a name that appears only
                // among evolved monsters never matches.
                if (MonsterData.monstersdataobjects[i] != null && i < GameFlags.FirstEvolvedMonster && MonsterData.monstersdataobjects[i].Name == RiskyTowerMonsterData[CurrentIDFromRiskyTowerMonsterArray].BossName)
                {
                    BaseMonsterID = i;
                    // Setting i to c ends the loop at the first match, so if two base monsters
                    // share a name, the lower index wins.
                    i = c;
                }
            }
            return BaseMonsterID;
        }

        /// <summary>
        /// Rebuilds the whole table with new entry objects and replaces the previous array through
        /// the setter. Each name is looked up with Localization.GetText at that moment. The name
        /// must equal a monster Name in MonsterData below FirstEvolvedMonster for
        /// GetBaseIDForThisMonster to find it.
        /// </summary>
        internal static void SetUpRiskyTowerMonsterData()
        {
            // There are 80 entries, grouped in runs that share their last two arguments, rising
            // from 0,5 through 46,48 to a single entry with 49,50. Every run has eight entries
            // except 46,48 with seven and 49,50 with one. Only the first two entries pass a
            // non-empty int array. The out index returned by the picker is a position in this
            // array, so reordering the entries changes which entry that index refers to.
            RiskyTowerMonsterData = new RiskyTowerMonsterDataObject[]
            {
                new RiskyTowerMonsterDataObject(Localization.GetText(283), 2500, new DiceType[]{DiceType.Attack, DiceType.PoisonDice, DiceType.Attack, DiceType.Attack_Multiplier1_2}, new int[]{10, 11}, 5f, 0, 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(71), 2000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDice, DiceType.Attack}, new int[]{15, 20}, 5f,0 , 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(73), 1500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesThree, DiceType.AttackDiceTimestwo, DiceType.AttackDiceTimesThree}, new int[]{35}, 5f,0 , 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(122), 3000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_4}, new int[]{32}, 5f,0 , 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(78), 2800, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.PoisonDiceTimesFour, DiceType.Attack_Multiplier1_3, DiceType.Health_GreaterThanThree}, new int[]{12, 17}, 5f,0 , 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(118), 1800, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesThree}, new int[]{}, 5f,0 , 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(225), 800, new DiceType[]{DiceType.Attack, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_4}, new int[]{}, 5f,0 , 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(275), 2700, new DiceType[]{DiceType.PoisonDiceTimesTwo, DiceType.PoisonDiceTimesTwo, DiceType.PoisonDiceTimesThree, DiceType.PoisonDiceTimesFour}, new int[]{}, 5f,0 , 5),
                new RiskyTowerMonsterDataObject(Localization.GetText(253), 3500, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.Attack_GreaterThanThree, DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_6}, new int[]{}, 5f ,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(182), 3700, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.AttackDiceTimesFour, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix}, new int[]{}, 5f,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(232), 4000, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_3, DiceType.PoisonDice}, new int[]{}, 5f,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(130), 4500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_5, DiceType.Attack_Multiplier1_5}, new int[]{}, 6f,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(192), 4800, new DiceType[]{DiceType.AttackDiceTimestwo, DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_2}, new int[]{}, 8f,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(198), 2000, new DiceType[]{DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesFour}, new int[]{}, 9f,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(157), 5500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2}, new int[]{}, 9f ,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(254), 6500, new DiceType[]{DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier_GreaterThanOne}, new int[]{}, 9f ,6,10),
                new RiskyTowerMonsterDataObject(Localization.GetText(144), 6000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDiceTimesFour, DiceType.Health_GreaterThanThree}, new int[]{}, 7f ,11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(203), 7500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_5, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree}, new int[]{}, 5f ,11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(79), 7000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree, DiceType.Attack_Multiplier1_5}, new int[]{}, 5f ,11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(227), 8000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_4, DiceType.AttackDiceTimesThree}, new int[]{}, 7f, 11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(120), 6450, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Health_GreaterThanThree}, new int[]{}, 5f,11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(173), 7800, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_4}, new int[]{}, 6f,11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(237), 8500, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree}, new int[]{}, 9f, 11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(188), 8200, new DiceType[]{DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier1_5, DiceType.Attack_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanOne}, new int[]{}, 9f, 11,15),
                new RiskyTowerMonsterDataObject(Localization.GetText(139), 9000, new DiceType[]{DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanOne, DiceType.Attack_Multiplier1_4, DiceType.PoisonDiceTimesThree}, new int[]{}, 8f, 16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(97), 8750, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix}, new int[]{}, 6f ,16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(80), 9100, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.AttackDiceTimesSix}, new int[]{}, 5f ,16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(208), 9200, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix}, new int[]{}, 5f ,16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(146), 9150, new DiceType[]{DiceType.PoisonDiceTimesTwo, DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanTwo}, new int[]{}, 7f , 16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(187), 8900, new DiceType[]{DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesSix}, new int[]{}, 6f ,16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(231), 8500, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.AttackDiceTimesSix}, new int[]{}, 5f , 16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(181), 5000, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3}, new int[]{}, 9f ,16,20),
                new RiskyTowerMonsterDataObject(Localization.GetText(228), 9500, new DiceType[]{DiceType.AttackDiceTimesFive, DiceType.Attack_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_2}, new int[]{}, 7f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(103), 9500, new DiceType[]{DiceType.Attack, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2}, new int[]{}, 8f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(213), 9650, new DiceType[]{DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesThree, DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesThree}, new int[]{}, 7f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(75), 9650, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_3}, new int[]{}, 7f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(126), 9650, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_3}, new int[]{}, 7f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(206), 9100, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier_GreaterThanThree}, new int[]{}, 8f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(127), 9100, new DiceType[]{DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesThree}, new int[]{}, 8f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(107), 9100, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_6, DiceType.PoisonDieceTimesSix}, new int[]{}, 9f, 21,25),
                new RiskyTowerMonsterDataObject(Localization.GetText(150), 10000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_6}, new int[]{}, 9f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(241), 12000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.AttackDiceTimesThree, DiceType.PoisonDiceTimesFour}, new int[]{}, 10f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(219), 13500, new DiceType[]{DiceType.PoisonDiceTimesFour, DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanOne}, new int[]{}, 8f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(138), 14000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_3, DiceType.Health_GreaterThanThree}, new int[]{}, 9f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(153), 15000, new DiceType[]{DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_5}, new int[]{}, 8f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(168), 15500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_2, DiceType.Attack_Multiplier1_2}, new int[]{}, 10f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(216), 17000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.AttackDiceTimesThree, DiceType.Attack_Multiplier1_3}, new int[]{}, 9f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(165), 17500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesFive, DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier1_3}, new int[]{}, 11f, 26,30),
                new RiskyTowerMonsterDataObject(Localization.GetText(148), 15000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesThree}, new int[]{}, 9f, 31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(186), 18750, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.PoisonDieceTimesSix, DiceType.Attack_GreaterThanTwo}, new int[]{}, 10f, 31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(93), 20000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix}, new int[]{}, 12f, 31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(230), 21000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.Health_GreaterThanThree, DiceType.HealthMult1_5}, new int[]{}, 9f, 31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(215), 21500, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDiceTimesThree, DiceType.PoisonDiceTimesTwo}, new int[]{}, 8f, 31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(180), 22220, new DiceType[]{DiceType.PoisonDiceTimesFour, DiceType.PoisonDiceTimesFive, DiceType.Attack_Multiplier1_5, DiceType.AttackDiceTimesFour}, new int[]{}, 10f, 31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(242), 18000, new DiceType[]{DiceType.PoisonDiceTimesFive, DiceType.PoisonDiceTimesFive, DiceType.PoisonDiceTimesFive, DiceType.PoisonDiceTimesFive}, new int[]{}, 9f, 31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(136), 15000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix, DiceType.PoisonDieceTimesSix}, new int[]{}, 11f,31,35),
                new RiskyTowerMonsterDataObject(Localization.GetText(143), 23000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3}, new int[]{}, 9f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(196), 21000, new DiceType[]{DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier_GreaterThanTwo}, new int[]{}, 8f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(169), 19500, new DiceType[]{DiceType.AttackDiceTimesFive, DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_4}, new int[]{}, 12f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(74), 22000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesFive, DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier_GreaterThanThree}, new int[]{}, 9f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(102), 23500, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Attack_Multiplier1_3}, new int[]{}, 8f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(205), 18000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier1_3, DiceType.Attack_Multiplier_GreaterThanThree}, new int[]{}, 10f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(190), 20000, new DiceType[]{DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_5}, new int[]{}, 9f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(87), 16000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree}, new int[]{}, 11f,36,40),
                new RiskyTowerMonsterDataObject(Localization.GetText(160), 24000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree}, new int[]{}, 9f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(202), 24500, new DiceType[]{DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.AttackDiceTimesSix}, new int[]{}, 8f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(193), 19500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_3}, new int[]{}, 12f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(149), 25000, new DiceType[]{DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier_GreaterThanOne, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier_GreaterThanThree}, new int[]{}, 9f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(246), 26000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_4, DiceType.Health_GreaterThanThree}, new int[]{}, 8f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(159), 25500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_4, DiceType.AttackDiceTimesSix}, new int[]{}, 10f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(162), 26700, new DiceType[]{DiceType.AttackDiceTimesFour, DiceType.Attack_Multiplier1_5, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_5}, new int[]{}, 9f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(200), 25800, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_2}, new int[]{}, 11f,41,45),
                new RiskyTowerMonsterDataObject(Localization.GetText(119), 27000, new DiceType[]{DiceType.PoisonDieceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.PoisonDieceTimesSix, DiceType.AttackDiceTimesSix}, new int[]{}, 9f,46,48),
                new RiskyTowerMonsterDataObject(Localization.GetText(101), 27500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_2}, new int[]{}, 8f, 46,48),
                new RiskyTowerMonsterDataObject(Localization.GetText(211), 29500, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier_GreaterThanThree, DiceType.Health_GreaterThanThree, DiceType.HealthMult_GreaterThanThree}, new int[]{}, 12f,46,48),
                new RiskyTowerMonsterDataObject(Localization.GetText(163), 26000, new DiceType[]{DiceType.AttackDiceTimesFive, DiceType.Attack_Multiplier_GreaterThanOne, DiceType.Attack_Multiplier_GreaterThanTwo, DiceType.Attack_Multiplier1_6}, new int[]{}, 9f,46,48),
                new RiskyTowerMonsterDataObject(Localization.GetText(171), 28000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_4, DiceType.Attack_Multiplier1_5}, new int[]{}, 8f,46,48),
                new RiskyTowerMonsterDataObject(Localization.GetText(110), 28850, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.AttackDiceTimesSix}, new int[]{}, 10f,46,48),
                new RiskyTowerMonsterDataObject(Localization.GetText(142), 29500, new DiceType[]{DiceType.AttackDiceTimestwo, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_6}, new int[]{}, 9f,46,48),
                new RiskyTowerMonsterDataObject(Localization.GetText(84), 30000, new DiceType[]{DiceType.AttackDiceTimesSix, DiceType.AttackDiceTimesSix, DiceType.Attack_Multiplier1_6, DiceType.Attack_Multiplier1_6}, new int[]{}, 30f,49,50)
            };
        }
    }
}
