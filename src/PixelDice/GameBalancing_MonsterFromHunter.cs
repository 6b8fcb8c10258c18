/*
 * Rolls a monster's XP from 450–699 and raises it by 30%, truncated, when the purchase tier is
 * above the monster's rarity (600 becomes 780).
 */
namespace PixelDice
{
    class GameBalancing_MonsterFromHunter
    {


        internal static int GetMonsterXP(int monsterrarity, int PurchaseTeir)
        {
            int XP = Game1.Rnd.Next(450, 700);

            if (PurchaseTeir > monsterrarity)
            {
                XP = (int)(XP * 1.3f);
            }

            
         
            return XP;
        }


    }
}
