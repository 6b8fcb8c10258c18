/*
 * Provides a static check that takes a leaderboard's size and position and returns at once when
 * the board has over 200 entries.
 */
namespace PixelDice.PVP_Mode
{
    class PVP_LeaderboardPromotionSystem
    {
        internal static void CheckForPromotionOrDemotion(int TotalPeopleInLeaderBoard, int PositionInLeaderBoard)
        {
            if (TotalPeopleInLeaderBoard > 200)
            {
                return;
            }
        }
    }
}
