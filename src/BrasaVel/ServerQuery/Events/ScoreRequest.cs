/*
 * Holds the leaderboard read parameters used by DoGetScoreRequests, where ForceGetThisRank below 1
 * means no forced rank, plus ScoreEntry rows.
 */
using System.Collections.Generic;

namespace BrasaVel.ServerQuery.Events
{
    class ScoreRequest
    {
        public string LeaderBoardUID;
        public int GetAbove;
        public int GetBelow;
        public int ForceGetThisRank;
        public bool IsGettingByPixID;
        public List<string> PixID_OrClan = new List<string>();
    }

    public class ScoreEntry{
        public int Rank;
        public string UserName;
        public int Score;
        public string PIX_ID;
    }

}
