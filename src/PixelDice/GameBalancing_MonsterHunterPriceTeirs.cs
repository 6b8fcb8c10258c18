/*
 * Maps a hunter price tier to an uncut dice cost: tier 1 costs 10, tier 2 costs 30, and every
 * other tier costs 5.
 */
namespace PixelDice
{
    internal class GameBalancing_MonsterHunterPriceTeirs
    {
        internal static int GetUncutDiceCostFromMonsterHunterProiceTeir(int tier)
        {
            int cost = 5;

            if (tier==1)
            {
                cost = 10;
            }
            else if(tier == 2)
            {
                cost = 30;
            }
            return cost;
        }

    }
}
