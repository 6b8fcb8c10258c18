/*
 * Leaderboard choices for an event: friends, all players, world best, or none.
 */
namespace Spring.Comms.Core.GameEvents
{
    public enum EVENTLEADERBOARDTYPE
    {
        Friends=0,
        AllPlayers = 1,
        WorldBest = 2,
        NoLeaderboard=3
    }
}
