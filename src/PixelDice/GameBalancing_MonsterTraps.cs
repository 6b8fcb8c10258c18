/*
 * Rolls 0–99 and reads the player's trap-opened flag. A roll from 11 to 70 creates an empty list
 * of template monster IDs, and the method returns nothing.
 */
using System.Collections.Generic;

namespace PixelDice
{
    class GameBalancing_MonsterTraps
    {
        internal static void GetReward()
        {
            int roll = Game1.Rnd.Next(0, 100);

            bool hasOpenedTrap = Player.HasOpenedAMonsterTrap;

            if (roll != 0 && roll > 10 && roll <= 70)
            {
                System.Collections.Generic.List<int> templateMonsterToLoad = new System.Collections.Generic.List<int>();
            }
        }
    }
}
