/*
 * Defines GetRewards, which takes the number of risky dice rolled and has an empty body.
 */
namespace PixelDice
{
    class GameBalancing_RiskyDice
    {
        internal static void GetRewards(int TotalRiskyDiceRolled)
        {

        }
    }
}
