/*
 * Holds the static state of four Risky Tower powers (Block, Massive Damage, Monster Miss A Turn
 * and White Breeze), each as an active flag, a level and a value derived from that level.
 * ResetTowerVariables clears everything at the start of a run. On a resumed run it reloads the
 * levels from the player's saved flag array and recomputes the values through SetUpPercentages.
 * Each Set method either stores the value for the current level or, when asked for one level
 * above, returns that level's figure as a whole number without storing it, which serves previews.
 * For an active power, levels outside 1 to 5 give zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.RiskyTower;

namespace PixelDice
{
    class RiskyTowerItems
    {
        internal static bool BlockActive = false;
        internal static int Block_Lvl = 0;
        /// <summary>
        /// Damage multiplier for Block, where a lower value means a stronger block; reset sets it
        /// to 0 before any level is applied.
        /// </summary>
        internal static float BlockMultiplier = 0.8f;

        internal static bool MonsterMissATurnActive = false;
        internal static int MonsterMissATurnLevel = 0;
        internal static float MonsterMissAturnChancePercent = 0f;


        internal static bool MassiveDamageActive = false;
        internal static int MassiceDamage_Lvl = 0;

        /// <summary>
        /// A fraction, not a percent: level 2 stores 0.2.
        /// </summary>
        internal static float MassiveDamagePower_PercentageOfBossStartingHealth = 0f;


        internal static bool WhiteBreezeActive = false;
        internal static int WhiteBreezeLevel = 0;
        internal static int WhiteBreezeHealthValue = 0;

        /// <summary>
        /// Reset zeroes BlockMultiplier, so GetBlockPercent reports 100 until SetBlock runs for an
        /// active level.
        /// </summary>
        internal static void ResetTowerVariables()
        {
            BlockActive = false;
             MonsterMissATurnActive = false;
             MassiveDamageActive = false;
             WhiteBreezeActive = false;

            WhiteBreezeHealthValue = 0;
            BlockMultiplier = 0f;
            MonsterMissAturnChancePercent = 0;
            MassiveDamagePower_PercentageOfBossStartingHealth = 0;
            WhiteBreezeLevel = 0;
            MassiceDamage_Lvl = 0;
            MonsterMissATurnLevel = 0;
            Block_Lvl = 0;

           

            if(Game1.RiskyTowerResumed)
            {
                // The saved level order is Block, Massive Damage, Miss A Turn, White Breeze; a
                // level above 0 makes that power active.
                Block_Lvl = Player.RiskyTowerFlags_LevelsForEachSpecial[0];
                MassiceDamage_Lvl = Player.RiskyTowerFlags_LevelsForEachSpecial[1];
                MonsterMissATurnLevel = Player.RiskyTowerFlags_LevelsForEachSpecial[2];
                WhiteBreezeLevel = Player.RiskyTowerFlags_LevelsForEachSpecial[3];

                if (Block_Lvl > 0)
                    BlockActive = true;
                if (MassiceDamage_Lvl > 0)
                    MassiveDamageActive = true;
                if (MonsterMissATurnLevel > 0)
                    MonsterMissATurnActive = true;
                if (WhiteBreezeLevel > 0)
                    WhiteBreezeActive = true;

                SetUpPercentages();
            }
        }
        /// <summary>
        /// Turns the multiplier into the blocked share: level 2 stores 0.5, giving 100 - 50 = 50,
        /// and level 4 stores 0.3, giving 70.
        /// </summary>
        internal static int GetBlockPercent()
        {
            int percentstring = (int)(BlockMultiplier * 100);

            percentstring = 100 - percentstring;
            return percentstring;
        }

        internal static void SetUpPercentages()
        {
            SetBlock(false);
            SetMissATurn(false);
            SetMassiveDamage(false);
            SetWhiteBreeze(false);
        }

        /// <summary>
        /// Unlike the other Set methods, this one returns its figure in both modes and stores it
        /// only when not previewing; level 2 gives 500, and a preview from level 2 returns 600.
        /// </summary>
        internal static int SetWhiteBreeze(bool GetOneAboveCurrent)
        {
            int HealthPercentage = 0;

            int LvlExtra = 0;
            if (GetOneAboveCurrent)
                LvlExtra = 1;

            if (WhiteBreezeActive || GetOneAboveCurrent == true)
            {
                if (WhiteBreezeLevel + LvlExtra == 0)
                    HealthPercentage = 0;
                else if (WhiteBreezeLevel + LvlExtra == 1)
                    HealthPercentage = 400;
                else if (WhiteBreezeLevel + LvlExtra == 2)
                    HealthPercentage = 500;
                else if (WhiteBreezeLevel + LvlExtra == 3)
                    HealthPercentage = 600;
                else if (WhiteBreezeLevel + LvlExtra == 4 || WhiteBreezeLevel + LvlExtra == 5)
                    HealthPercentage = 700;
            }
            if (GetOneAboveCurrent == false)
                WhiteBreezeHealthValue = HealthPercentage;
            return HealthPercentage;
        }
        /// <summary>
        /// When storing it returns 0; a preview from level 2 looks up level 3 and returns (int)(0.3
        /// * 100) = 30.
        /// </summary>
        internal static int SetMassiveDamage(bool GetOneAboveCurrent)
        {
            int RetVal = 0;


            float Multi = 0;

            int LvlExtra = 0;
            if (GetOneAboveCurrent)
                LvlExtra = 1;

            if (MassiveDamageActive || GetOneAboveCurrent == true)
            {
                if (MassiceDamage_Lvl + LvlExtra == 0)
                    Multi = 0;
                else if(MassiceDamage_Lvl + LvlExtra == 1)
                Multi = 0.1f;
                else if (MassiceDamage_Lvl + LvlExtra == 2)
                    Multi = 0.2f;
                else if (MassiceDamage_Lvl + LvlExtra == 3)
                    Multi = 0.3f;
                else if (MassiceDamage_Lvl + LvlExtra == 4 || MassiceDamage_Lvl + LvlExtra == 5)
                    Multi = 0.4f;
            }

            if (GetOneAboveCurrent == false)
                MassiveDamagePower_PercentageOfBossStartingHealth = Multi;
            else
                RetVal = (int)(Multi * 100);

            return RetVal;
        }
        internal static int SetMissATurn(bool GetOneAboveCurrent)
        {
            int RetVal = 0;

            float MissChance = 0.0f;


            int LvlExtra = 0;
            if (GetOneAboveCurrent)
                LvlExtra = 1;

            // The chance runs from 0 to 0.3; level 3 gives 0.25, so a preview from level 2 returns
            // 25.
            if (MonsterMissATurnActive || GetOneAboveCurrent == true)
            {
                if (MonsterMissATurnLevel + LvlExtra == 0)
                    MissChance = 0f;
                    if (MonsterMissATurnLevel + LvlExtra == 1)
                    MissChance = 0.1f;
                else if (MonsterMissATurnLevel + LvlExtra == 2)
                    MissChance = 0.2f;
                else if (MonsterMissATurnLevel + LvlExtra == 3)
                    MissChance = 0.25f;
                else if (MonsterMissATurnLevel + LvlExtra == 4 || MonsterMissATurnLevel + LvlExtra == 5)
                    MissChance = 0.3f;

                
            }

            if (GetOneAboveCurrent == false)
                MonsterMissAturnChancePercent = MissChance;
            else
                RetVal = (int)(MissChance * 100);

            return RetVal;
        }
        /// <summary>
        /// The preview returns the multiplier as a percent, not the blocked share that
        /// GetBlockPercent gives: from level 2 it returns 40, while level 3 blocks 60.
        /// </summary>
        internal static int SetBlock(bool GetOneAboveCurrent)
        {
            int RetVal = 0;

            float Multi = 0;

            int LvlExtra = 0;
            if (GetOneAboveCurrent)
                LvlExtra = 1;

            // A preview works even while Block is inactive, since it needs only the level.
            if (BlockActive == true || GetOneAboveCurrent == true)
            {
                if (Block_Lvl + LvlExtra == 0)
                    Multi = 0f;
                else if (Block_Lvl + LvlExtra == 1)
                    Multi = 0.75f;
                else if (Block_Lvl + LvlExtra == 2)
                    Multi = 0.5f;
                else if (Block_Lvl + LvlExtra == 3)
                    Multi = 0.4f;
                else if (Block_Lvl + LvlExtra == 4 || Block_Lvl + LvlExtra == 5)
                    Multi = 0.3f;

            }

            if (GetOneAboveCurrent == false)
                BlockMultiplier = Multi;
            else
                RetVal = (int)(Multi * 100);

            return RetVal;
        }
    }
}
