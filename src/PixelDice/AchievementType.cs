/*
 * Enumerates the achievements as explicit int values 0 through 32. Each name's prefix gives the
 * kind of progress it tracks, such as levelling a hero, capturing monsters, building or smashing
 * dice, unlocking a class or defeating players in PVP.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    internal enum AchievementType : int
    {
        Level_AnyHeroToLevel1 = 0, 
        Level_AnyHeroToLevel10 = 1, 
        Level_AnyHeroToLevel30 = 2, 
        Level_AnyHeroToLevel50 = 3,
        Capture_your1stmonster = 4, 
        Capture_30monsters = 5,
        Capture_100monsters = 6,
        Capture_20UniqueMonsters = 7,
        Capture_40UniqueMonsters = 8,
        Capture_100UniqueMonsters = 9,
        Release_1Monster = 10,
        Build_your1stDice = 11,
        Build_10Dice = 12,
        Build_50Dice = 13,
        Unlock_Wizard = 14,
        Unlock_Ninja = 15,
        Unlock_Hunter = 16,
        ObtainItem_AttackAPull = 17,
        Smash_1Dice = 18,
        Smash_10Dice = 19,
        Build_15CaptureDiceToWizard = 20,
        Build_50CaptureDiceToWizard = 21,
        Complete_50Quests = 22,
        Kill_200Monsters = 23,
        Capture_HeartBeaterMonster = 24,
        Roll_2000DiceDamage = 25,
        Train_MonsterTolvl30 = 26,
        Defeat_1inPVP = 27,
        Defeat_10inPVP = 28,
        Defeat_50inPVP = 29,
        Defeat_100inPVP = 30,
        Defeat_500inPVP = 31,
        Steal_500TrophyDice = 32,
        /// <summary>
        /// Count is not an achievement. It takes the next value, 33, so it equals the number of
        /// achievements and can size arrays or bound loops over them.
        /// </summary>
        Count,
    }
}
