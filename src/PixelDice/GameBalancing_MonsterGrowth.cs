/*
 * Adds the XP level gap between enemy and pet, scaled and clamped, to the enemy's growth scale,
 * caps that scale at 3, and always returns true.
 */
using System;

namespace PixelDice
{
    class GameBalancing_MonsterGrowth
    {
        internal static bool GrowMonster(Monster petmonstertoGrow, SmartObject Enemy)
        {
            bool ChangedDep_Version_Of_Growth = true;

            float MaxGrowUnitPerTick = 0.005f;
            float Delta = Enemy.battledata.CurrentXPLevel - petmonstertoGrow.battledata.CurrentXPLevel;

            // The level gap is scaled by 0.01 and kept between 0 and 0.05.
            if (Delta != 0)
            {
                Delta *= 0.01f;
                
                // A gap of 3 levels adds 0.03, a gap of 10 is clamped to 0.05, and an enemy below
                // the pet adds 0.
                Delta = Math.Max(0f, Math.Min(0.05f, Delta));

            }

           

                Enemy.battledata.MonsterGrowthScale += Delta;
                Enemy.battledata.MonsterGrowthScale = Math.Min(3, Enemy.battledata.MonsterGrowthScale);
          

           return ChangedDep_Version_Of_Growth;

        }



    }
}
