using System;

namespace PixelDice
{
    class GameBalancing_MonsterGrowth
    {
        /// <summary>
        /// The returned flag is always true. Growth is applied to Enemy, not to petmonstertoGrow.
        /// </summary>
        internal static bool GrowMonster(Monster petmonstertoGrow, SmartObject Enemy)
        {
            bool ChangedDep_Version_Of_Growth = true;

            float MaxGrowUnitPerTick = 0.005f;
            float Delta = Enemy.battledata.CurrentXPLevel - petmonstertoGrow.battledata.CurrentXPLevel;

            // Only a level gap over 1 is scaled, by 0.01 and capped at 0.05. A gap of 1 or less,
            // including a negative one, is added at full size.
            if (Delta > 1)
            {
                Delta *= 0.01f;
                
                Delta = Math.Min(0.05f, Delta);

            }

           

                Enemy.battledata.MonsterGrowthScale += Delta;
                // The growth scale never goes above 3.
                Enemy.battledata.MonsterGrowthScale = Math.Min(3, Enemy.battledata.MonsterGrowthScale);
          

           return ChangedDep_Version_Of_Growth;

        }



    }
}
