using PixelDice.Database;

namespace PixelDice.Leaderboards
{
    /// <summary>
    /// Puts the player's trophy dice count, the value the rankings order by, under the player's ID
    /// on the server.
    /// </summary>
    class SubmitLeaderboardEntry
    {
        /// <summary>
        /// Waits on the server, so it is called from a background task. Without a player ID
        /// nothing is sent.
        /// </summary>
        internal static void SubmitScore()
        {
            string PlayerID = SignInController.mInstance.GetPlayerID();

            if (PlayerID == "NULL" || PlayerID == "")
            {
                return;
            }

            PlayerDataClient.WriteTrophyDiceToServer(PlayerID, Player.TrophyDiceCount);
        }
    }
}
