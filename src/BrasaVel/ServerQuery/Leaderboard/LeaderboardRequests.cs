/*
 * Shapes leaderboard replies and queues pending score queries. AddThis rejects a query equal to
 * any waiting one, comparing field by field through getScoreParams.IsDuplicate. getAndRemoveEntry
 * hands queries out oldest first and returns null when none wait. LeaderboardEntry and the two
 * response classes only carry values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaVel.Server;
using Spring.Comms;
using Spring.DataBinding.Data;
using Spring.Comms.Response;

namespace BrasaVel.ServerQuery.Leaderboard
{
    public class AddOrUpdateLeaderboardRequestResponse
    {
        //just waiting for a result. no need for other variables
        public ServerRequestErrorType error;
    }

    public class GetLeaderboardRequestResponse
    {
        public ServerRequestErrorType error;

        public List<BaseBoardEntry> entries;
    }

    internal class getScoreParams
    {
        public string LeaderBoardUID;
        public List<string> PixID_OrClanID;
        public bool IsGettingByPixID;
        public int GetThisManyBelowAndAbove;
        public int ForceGetThisRank;

        /// <summary>
        /// ForceGetThisRank defaults to -1 here and in IsDuplicate, so calls that omit it on both
        /// sides compare equal.
        /// </summary>
        public getScoreParams(string _LeaderBoardUID,
            List<string> _PixID_OrClanID,
            bool _IsGettingByPixID,
            int _GetThisManyBelowAndAbove,
            int _ForceGetThisRank = -1)
        {
            LeaderBoardUID = _LeaderBoardUID;
            PixID_OrClanID = _PixID_OrClanID;
            IsGettingByPixID = _IsGettingByPixID;
            GetThisManyBelowAndAbove = _GetThisManyBelowAndAbove;
            ForceGetThisRank = _ForceGetThisRank;
        }

        /// <summary>
        /// Two queries match only if the board, lookup mode, range and forced rank are equal and
        /// the ID lists hold the same strings, compared by value, in the same order. ["a","b"]
        /// against ["b","a"] is not a duplicate. A null list on either side throws on Count.
        /// </summary>
        public bool IsDuplicate(
            string _LeaderBoardUID,
            List<string> _PixID_OrClanID,
            bool _IsGettingByPixID,
            int _GetThisManyBelowAndAbove,
            int _ForceGetThisRank = -1)
        {
            if (LeaderBoardUID == _LeaderBoardUID &&
                IsGettingByPixID == _IsGettingByPixID &&
                GetThisManyBelowAndAbove == _GetThisManyBelowAndAbove &&
                ForceGetThisRank == _ForceGetThisRank)
            {
                if (PixID_OrClanID.Count == _PixID_OrClanID.Count)
                {
                    for (int i = 0; i < _PixID_OrClanID.Count; ++i)
                    {
                        if (_PixID_OrClanID[i] != PixID_OrClanID[i])
                            return false;
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }
            return false;
        }
    }

    internal class LeaderboardEntry
    {
        public int Score;
        public string DisplayName;
        public string UserUID;

        public LeaderboardEntry(string uid, string name, int score)
        {
            DisplayName = name;
            UserUID = uid;
            Score = score;
        }
    }

    internal class PendingScoreQueryHolder
    {
        //making sure the server doesn H T T P requests all at once.
        private List<getScoreParams> waitingtoSubmit = new List<getScoreParams>();

        public void AddThis(string LeaderBoardUID,
            List<string> PixID_OrClanID,
            bool IsGettingByPixID,
            int GetThisManyBelowAndAbove,
            int ForceGetThisRank = -1)
        {
            // ShouldAdd turns true when a waiting duplicate is found, and only then is the add
            // skipped.
            bool ShouldAdd = false;
            for(int i = 0; i < waitingtoSubmit.Count; ++i)
            {
                if (waitingtoSubmit[i].IsDuplicate(LeaderBoardUID, PixID_OrClanID, IsGettingByPixID, GetThisManyBelowAndAbove, ForceGetThisRank))
                    ShouldAdd = true;
            }
            if (!ShouldAdd)
            {
                // The caller's list is stored by reference, so changing it later also changes this
                // queued query and its duplicate checks.
                waitingtoSubmit.Add(new getScoreParams(LeaderBoardUID,
                        PixID_OrClanID,
                        IsGettingByPixID,
                        GetThisManyBelowAndAbove,
                        ForceGetThisRank));
            }
        }

        /// <summary>
        /// Removes from the front, giving first-in, first-out order; returns null when the queue is
        /// empty.
        /// </summary>
        public getScoreParams getAndRemoveEntry()
        {
            if (waitingtoSubmit.Count > 0)
            {
                getScoreParams returningParams = waitingtoSubmit[0];
                waitingtoSubmit.RemoveAt(0);
                return returningParams;
            }
            return null;
        }
    }
}
