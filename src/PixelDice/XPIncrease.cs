/*
 * Computes the health gained on a level-up as a base value chosen by level tier, times a
 * multiplier, truncated to an int.
 */
namespace PixelDice
{
    class XPIncrease
    {

        internal static int LevelUpHealthBonus(int Level, float HPBonusForLevelUp, ItemsHeldByCharacter itemsheld)
        {
            float heldOnValue = 10;

            // Below level 10 the base is 10. It then steps every ten levels (15, 20, 25, 50, 60,
            // 75, 80, 85, 90) up to level 98. From level 99 no branch matches, so the base falls
            // back to 10.
            if (Level >= 10)
            {
                if (Level < 20)
                {
                    heldOnValue = 15;
                }
                else if (Level < 30)
                {
                    heldOnValue = 20;
                }
                else if (Level < 40)
                {
                    heldOnValue = 25;
                }
                else if (Level < 50)
                {
                    heldOnValue = 50;
                }
                else if (Level < 60)
                {
                    heldOnValue = 60;
                }
                else if (Level < 70)
                {
                    heldOnValue = 75;
                }
                else if (Level < 80)
                {
                    heldOnValue = 80;
                }
                else if (Level < 90)
                {
                    heldOnValue = 85;
                }
                else if (Level < 99)
                {
                    heldOnValue = 90;
                }

            }

            // Truncation drops the fraction. For example, level 45 with a multiplier of 1.5 gives
            // 50 × 1.5 = 75, and level 12 with 0.5 gives 7.5, which becomes 7.
            heldOnValue *= HPBonusForLevelUp;
            return ((int)heldOnValue);
        }

    }
}
