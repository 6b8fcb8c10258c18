/*
 * Computes a hero's capture-dice cap from XP level, capped at 200, then halved for non-heroes. For
 * example, level 10 gives 2 + 20 = 22 (11 for a non-hero), and level 60 gives 100 + 50 = 150.
 */
namespace PixelDice
{
    class CaptureDiceCalculator
    {
        internal static int GetMaxCaptureDiceForThisLevel(int CharacterXPLevel, bool IsHero)
        {
            int Return = 2;
            if (CharacterXPLevel < 50)
            {
                Return += CharacterXPLevel * 2;
            }
            else
            {
                Return += 98;
            }

            if (CharacterXPLevel > 49 && Return < 100)
            {
                Return += CharacterXPLevel - 49;
            }
            else if (CharacterXPLevel > 49)
            {
                Return += 50;
            }

            if (CharacterXPLevel > 99)
            {
                // Past level 99 it adds one die per two levels, truncated. Level 120 gives 150 +
                // 21/2 = 160, and the 200 cap is first reached at level 199.
                Return += (CharacterXPLevel - 99) / 2;
            }

            if (Return > 200)
            {
                Return = 200;
            }

            if (!IsHero)
            {
                // The cast truncates, so an odd cap loses the half die: level 101 gives 151, which
                // becomes 75.
                Return = (int)(Return * 0.5f);
            }
            return Return;
        }
    }
}
