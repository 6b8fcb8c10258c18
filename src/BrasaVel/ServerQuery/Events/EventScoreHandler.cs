/*
 * Queues event scores and leaderboard reads in static state shared by both flows, with poll
 * methods for a frame loop. CheckScoresToSubmit merges incoming scores into ScoresToSubmit.
 * SubmitScoresNow sends only the first queued score and sets IsWaiting; the reply stores the error
 * and clears IsWaiting, and UpdateEventScoreHandler then reports the sent score to the user's
 * events and drops matching queue entries. GetScoreNow, ServerGotScores and UpdateGetScores follow
 * the same pattern for reads. Because IsWaiting and error are shared, either reply ends the wait
 * for both flows if they overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms.Response;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class EventScoreHandler
    {
        static bool IsWaiting = false;
        static ServerRequestErrorType error;

        static string LeaderBoardID;
        static bool IsgettingPlayerScoresNotClan;
        static List<ScoreEntry> returnedscores = new List<ScoreEntry>();

        static public List<EventScoreInfo> ScoresToSubmit = new List<EventScoreInfo>();
        static public List<EventScoreInfo> TheseScoresAreSubmitting;

        /// <summary>
        /// Same EventUID and score: nothing is added. Different score when not submitting: the
        /// queued score is overwritten. Different score while submitting: the incoming entry is
        /// appended as a second entry. E.g. queued {A,10} with incoming {A,12} gives {A,12}, or
        /// {A,10},{A,12} while submitting.
        /// </summary>
        static public void CheckScoresToSubmit(List<EventScoreInfo> _ScoresToSubmit, bool IsSubmittingScoresNow)
        {
            for (int i = 0; i < _ScoresToSubmit.Count; i++)
            {
                // Set true when the incoming score is already covered, which skips the append
                // below.
                bool AddNewRecord = false;
                for (int j = 0; j < ScoresToSubmit.Count; j++)
                {
                    if (ScoresToSubmit[j].EventUID == _ScoresToSubmit[i].EventUID)
                    {
                        if (ScoresToSubmit[j].Score != _ScoresToSubmit[i].Score)
                        {
                            if (!IsSubmittingScoresNow)
                            {
                                ScoresToSubmit[j].Score = _ScoresToSubmit[i].Score;
                                AddNewRecord = true;
                            }
                        }else{
                            AddNewRecord = true;
                        }
                    }
                }
                if (!AddNewRecord)
                {
                    // Appends the caller's object itself, so later edits to it change the queue.
                    ScoresToSubmit.Add(_ScoresToSubmit[i]);
                }
            }
        }

        static public void SubmitScoresNow(UserData user)
        {
            List<SubmitScoreRequest> requests = new List<SubmitScoreRequest>();
            // Rebuilt on each call; it holds new copies, so later changes to queued entries do not
            // alter what counts as sent.
            TheseScoresAreSubmitting = new List<EventScoreInfo>();

            for (int i = 0; i < ScoresToSubmit.Count;i++ )
            {
                // Only the first score is sent (below), so only it is taken as submitting.
                if (i == 0)
                {
                    TheseScoresAreSubmitting.Add(new EventScoreInfo(ScoresToSubmit[i].EventUID, ScoresToSubmit[i].Score, ScoresToSubmit[i].PixIDOfOwner, ScoresToSubmit[i].ClanID));
                }
                SubmitScoreRequest thisscore = new SubmitScoreRequest();
                thisscore.EventUID =ScoresToSubmit[i].EventUID;
                thisscore.Score = ScoresToSubmit[i].Score;
                thisscore.PIXID = ScoresToSubmit[i].PixIDOfOwner;
                thisscore.ClanID = ScoresToSubmit[i].ClanID;
                requests.Add(thisscore);

            }
            // With nothing to send, no reply is awaited.
            if (requests.Count() > 0)
            {
                IsWaiting = true;
                // Only requests[0] is passed on; the other queued scores stay for later
                // submissions.
                DoSendScoreRequests d = new DoSendScoreRequests(requests[0], new Del_SentScoreReply(ServerRespondedToSubmitScores));
            }
        }

        static public void ServerRespondedToSubmitScores(ServerRequestErrorType _error)
        {
            error = _error;
            IsWaiting = false;
        }

        /// <summary>
        /// Returns true whenever no reply is awaited. On success it removes queue entries matching
        /// both EventUID and Score of a sent copy, e.g. sent {A,10} with queue {A,10},{A,12} leaves
        /// {A,12}. Later idle polls report an empty list.
        /// </summary>
        static public bool UpdateEventScoreHandler(UserData user)
        {
            if (!IsWaiting)
            {
                if (error == ServerRequestErrorType.NoError_EverythingIsGreat)
                {
                    user.userEvents.ScoresHaveBeenSubmittedToLeaderBoard(TheseScoresAreSubmitting, user);
                    // Walks backwards so RemoveAt does not shift entries not yet checked.
                    for (int i = ScoresToSubmit.Count-1; i > -1;i--)
                    {
                        for (int k = 0; k < TheseScoresAreSubmitting.Count; k++)
                        {
                            if (TheseScoresAreSubmitting[k].EventUID == ScoresToSubmit[i].EventUID && TheseScoresAreSubmitting[k].Score == ScoresToSubmit[i].Score)
                            {
                                ScoresToSubmit.RemoveAt(i);
                                break;
                            }
                        }   
                    }
                    TheseScoresAreSubmitting = new List<EventScoreInfo>();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keeps the leaderboard id and read mode in statics for UpdateGetScores; the id list is
        /// stored by reference.
        /// </summary>
        static public void GetScoreNow(string _LeaderBoardUID,List< string > PIXID, bool IsGettingByPixID, int GetAbove, int GetBelow, int ForceGetThisRank = -1)
        {
            IsWaiting = true;
            ScoreRequest scorerequests = new ScoreRequest();
            scorerequests.LeaderBoardUID = _LeaderBoardUID;
            scorerequests.PixID_OrClan = PIXID;
            scorerequests.ForceGetThisRank = ForceGetThisRank;
            scorerequests.GetAbove = GetAbove;
            IsgettingPlayerScoresNotClan = IsGettingByPixID;
            scorerequests.IsGettingByPixID = IsGettingByPixID;
            scorerequests.GetBelow = GetBelow;
            LeaderBoardID = _LeaderBoardUID;
            DoGetScoreRequests dosendscorereqeusts = new DoGetScoreRequests(scorerequests, new DelGetScoreResult(ServerGotScores));

        }

        /// <summary>
        /// On success, results are appended to the shared list, not swapped in; on failure the
        /// list, which may be null, is never read.
        /// </summary>
        static void ServerGotScores(List<ScoreEntry> _returnedscores, ServerRequestErrorType _error)
        {
            error = _error;
            IsWaiting = false;
            if (error == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                for (int i = 0; i < _returnedscores.Count; i++)
                {
                    returnedscores.Add(_returnedscores[i]);
                }
            }
        }

        /// <summary>
        /// Passes the inverse of the player flag, so true means a clan read, then starts a fresh
        /// list for the next read.
        /// </summary>
        static public bool UpdateGetScores(UserData user)
        {
            if (!IsWaiting)
            {
                user.livestats.GotLeaderboard(returnedscores, LeaderBoardID, !IsgettingPlayerScoresNotClan);
                returnedscores = new List<ScoreEntry>();
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds one queued event score with its owner and clan; the "" clan default is replaced by the
    /// constructor.
    /// </summary>
    public class EventScoreInfo{
        public string EventUID;
        public int Score;
        public string PixIDOfOwner;
        public string ClanID =  "";

        public EventScoreInfo(string _EventUID,int _Score, string _PixIDOfOwner,string _ClanID)
        {
            ClanID = _ClanID;
            PixIDOfOwner = _PixIDOfOwner;
            EventUID = _EventUID;
            Score = _Score;
        }
    }
}
