/*
 * Sets, for each of five areas, which kind of special goal unlocks levels 8, 9 and 10 and the
 * count each level needs. In every area the three counts rise from level 8 to level 10; for
 * example, 10000, 20000 and 50000 for the nearby village. All are mutable statics, so a change
 * affects every reader.
 */
namespace PixelDice
{
    class GameBalancig_LevelUnlockGoals
    {
        #region inertia
        /// <summary>
        /// Each area's goal type sets the unit of its counts. Here it is dice rolled; below it is
        /// trophy dice, captured monsters, distinct play days and completed quests.
        /// </summary>
        internal static LevelUnlockingCalculator.SpecialLevelType NearbyVillageGoalType = LevelUnlockingCalculator.SpecialLevelType.RollThisManyDice;
        internal static int NearbyVillageGoal_Level8Count = 10000;
        internal static int NearbyVillageGoal_Level9Count = 20000;
        internal static int NearbyVillageGoal_Level10Count = 50000;

        internal static LevelUnlockingCalculator.SpecialLevelType ValleyOfTheTombsGoalType = LevelUnlockingCalculator.SpecialLevelType.CollectThisManyTrophyDice;
        internal static int ValleyOfTheTombs_Level8Count = 50;
        internal static int ValleyOfTheTombs_Level9Count = 250;
        internal static int ValleyOfTheTombs_Level10Count = 1000;

        internal static LevelUnlockingCalculator.SpecialLevelType CavesOfHotFireGoalType = LevelUnlockingCalculator.SpecialLevelType.CaptureThisManyMonsters;
        internal static int CavesOfHotFire_Level8Count = 100;
        internal static int CavesOfHotFire_Level9Count = 200;
        internal static int CavesOfHotFire_Level10Count = 500;

        

        internal static LevelUnlockingCalculator.SpecialLevelType ForestOfTreesGoalType = LevelUnlockingCalculator.SpecialLevelType.PlayOnThisManyDifferentDays;
        internal static int ForestOfTrees_Level8Count = 10;
        internal static int ForestOfTrees_Level9Count = 20;
        internal static int ForestOfTrees_Level10Count = 50;

        internal static LevelUnlockingCalculator.SpecialLevelType LakeSideGoalType = LevelUnlockingCalculator.SpecialLevelType.CompleteThisManyQuests;
        internal static int LakeSide_Level8Count = 100;
        internal static int LakeSide_Level9Count = 250;
        internal static int LakeSide_Level10Count = 1000;
        #endregion
    }
}
