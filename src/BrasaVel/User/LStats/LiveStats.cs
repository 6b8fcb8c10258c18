/*
 * Caches leaderboard results from the server and answers queries on them. LiveStats holds two
 * collections of LeaderboardScores, one for individual boards and one for clan boards, each keyed
 * by leaderboard id. GotLeaderboard routes each incoming ScoreEntry batch into the right
 * collection and creates the board the first time it sees that id. Each board merges new rows by
 * PIXID, keeps its rows sorted by rank, and drops an older row that shares a rank with a fresh
 * one. Lookups for the user's own row, friends, clan members or a rank window all read that sorted
 * list.
 */
using Spring.Comms;
using BrasaVel.Friends;
using BrasaVel.ServerQuery.Events;
using System;
using System.Collections.Generic;
using TRC_Helper;

namespace BrasaVel.User.LStats
{
    public class LeaderboardEntry
    {
        public int Rank;
        public bool IsSelf;
        public int Score;
        public string DisplayName;
        public string PIXID;


        /// <summary>
        /// Copies rank, name, score and id from the server row; IsSelf keeps whatever value it
        /// already had.
        /// </summary>
        public void SetUp(ScoreEntry scoreentry)
        {
            Rank = scoreentry.Rank;
            DisplayName = scoreentry.UserName;
            Score = scoreentry.Score;
            PIXID = scoreentry.PIX_ID;
        }

        /// <summary>
        /// A lower rank sorts first. When A's rank is lower the method returns a negative
        /// value.
        /// </summary>
        internal static int SortThis(LeaderboardEntry A, LeaderboardEntry B)
        {
            // Usable directly as a List.Sort comparison. Equal ranks return 0, and List.Sort is
            // not stable, so tied rows may end up in either order.
            if (A.Rank > B.Rank) return 1;
            else if (A.Rank < B.Rank) return -1;
            else return 0;
        }
    }
    public class LeaderboardScores
    {
        public string LeaderBoardUID;
        /// <summary>
        /// Kept sorted by ascending Rank after every AddData call that receives a non-null batch.
        /// </summary>
        public List<LeaderboardEntry> returnedscores = new List<LeaderboardEntry>();
        public LeaderboardScores(string _LeaderBoardUID)
        {
            LeaderBoardUID = _LeaderBoardUID;
        }

        /// <summary>
        /// With the default COUNT, the user's own PIX uid is looked up. Any other party type looks
        /// up that party's ClanID instead. Returns null when the uid or party is not found, or when
        /// the board has no row for it.
        /// </summary>
        public LeaderboardEntry GetMyEntryFromThisLeaderBoard(UserData user, PartyType GetThisClan = PartyType.COUNT)
        {
            if (GetThisClan == PartyType.COUNT)
            {
                bool found;
                string myUID = user.GetPixUID(out found);
                if (found)
                {
                    return GetEntryByPixUID(myUID);
                }
            }
            else
            {
                bool found;
                PartyList theclan = user.Partylists.GetThisParty(GetThisClan, out found);
                if (found)
                {
                    if(theclan != null)return GetEntryByPixUID(theclan.GetClanDescriptor().ClanID);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first row whose PIXID equals the given id, or null.
        /// </summary>
        public LeaderboardEntry GetEntryByPixUID(string PIXID)
        {
            for(int i = 0; i < returnedscores.Count; i++)
            {
                if (returnedscores[i].PIXID == PIXID)
                    return returnedscores[i];
            }
            return null;
            
        }

        /// <summary>
        /// Each incoming entry updates every existing row with the same id, or appends a new row if
        /// there is none. Every row touched this way is recorded in cleansenode as fresh. After
        /// sorting, a backward scan checks each pair of neighbours with equal rank. Example: old
        /// row A and fresh row B both at rank 3; A is removed and B stays.
        /// </summary>
        public void AddData(List<ScoreEntry> _returnedscores)
        {
            List<LeaderboardEntry> cleansenode = new List<LeaderboardEntry>();
            // A null batch returns before anything changes, including the sort.
            if (_returnedscores == null) return;
            for (int i = 0; i < _returnedscores.Count; i++)
            {
                bool found = false;
                // There is no break here, so if two stored rows share an id, both are updated and
                // both are marked fresh.
                for(int j = 0; j < returnedscores.Count; j++)
                {
                    if(returnedscores[j].PIXID == _returnedscores[i].PIX_ID)
                    {
                        returnedscores[j].SetUp(_returnedscores[i]);
                        cleansenode.Add(returnedscores[j]);
                        found = true;
                    }
                }
                if(!found)
                {
                    returnedscores.Add(new LeaderboardEntry());
                    returnedscores[returnedscores.Count -1].SetUp(_returnedscores[i]);
                    cleansenode.Add(returnedscores[returnedscores.Count - 1]);
                }
            }

            returnedscores.Sort(LeaderboardEntry.SortThis);
            for (int i = returnedscores.Count - 1; i > -1; i--)
            {
                if (i > 0)
                {
                    if (returnedscores[i].Rank == returnedscores[i - 1].Rank)
                    {
                        // Throws when two rows share a rank and neither came from this batch.
                        if(cleansenode.Contains(returnedscores[i]) || cleansenode.Contains(returnedscores[i-1]))
                        {

                        }
                        else
                        {
                            throw new Exception("Two users have same rank....however, nether was just returned...how did we get two people with the same score?");
                        }
                        // If both rows are fresh, the row at i stays and the one before it is
                        // dropped.
                        if (cleansenode.Contains(returnedscores[i]))
                        {
                            returnedscores.RemoveAt(i - 1);
  
                        }
                        else
                        {
                            returnedscores.RemoveAt(i);
                           
                            
                        }
                        // Setting i to Count makes the loop's decrement restart at the last index,
                        // so the whole list is rescanned after every removal.
                        i = returnedscores.Count;
                    }
                }
            }
        }

        public List<LeaderboardEntry> GetAllFriendsFromThisLeaderBaord(UserData user)
        {
            return GetAllClanMembersScoresFromThisLeaderBaord(user, PartyType.friends);
        }
        /// <summary>
        /// Collects the board row for each member of the given party, matched on SelvanexUID.
        /// Members without a row are skipped. The result is sorted by rank, and it is empty when
        /// the user has no such party.
        /// </summary>
        public List<LeaderboardEntry> GetAllClanMembersScoresFromThisLeaderBaord(UserData user, PartyType partytype)
        {
            List<LeaderboardEntry> sel = new List<LeaderboardEntry>();
            bool found;
            PartyList  _clan = user.Partylists.GetThisParty(partytype, out found);
            if (found)
            {
                for (int i = 0; i < _clan.partypeople.Count; i++)
                {
                    LeaderboardEntry retrievedentry = GetEntryByPixUID(_clan.partypeople[i].SelvanexUID);
                    if (retrievedentry != null)
                    {
                        sel.Add(retrievedentry);
                    }
                }
            }
            sel.Sort(LeaderboardEntry.SortThis);
            return sel;
        }


        /// <summary>
        /// Scans the rank-sorted rows starting at the first one with rank &gt;= StartRank and
        /// returns up to NumberToGet of them. With ContiguousOnly, the first row must have exactly
        /// StartRank and each next row must be one rank higher, or the scan stops. Example: ranks
        /// 1,2,4,5 with start 2 and count 3 give [2] when contiguous and [2,4,5] otherwise. A
        /// NumberToGet of 0 or less never equals Count after an add, so all qualifying rows are
        /// returned.
        /// </summary>
        public List<LeaderboardEntry> GetRangedEntriesFromThisScoreBoard(int StartRank, int NumberToGet, bool ContiguousOnly)
        {
            List<LeaderboardEntry> returnme = new List<LeaderboardEntry>();
            int RankInUse = -1;
            for (int i = 0; i < returnedscores.Count; i++)
            {
                if (returnedscores[i].Rank >= StartRank)
                {
                    bool Valid = false;
                    if (RankInUse == -1)
                    {
                        if (ContiguousOnly == true)
                        {
                            if (returnedscores[i].Rank == StartRank)
                            {
                                RankInUse = returnedscores[i].Rank;
                                Valid = true;
                            }
                            else
                                return returnme;
                        }
                        else
                        {
                            RankInUse = returnedscores[i].Rank;
                            Valid = true;
                        }
                    }
                    else
                    {
                        if (ContiguousOnly == true)
                        {
                            if (RankInUse == returnedscores[i].Rank - 1)
                            {
                                Valid = true;
                            }
                            else return returnme;
                        }
                        else
                        {
                            Valid = true;
                        }
                    }

               
                    if (Valid)
                    {
                        RankInUse = returnedscores[i].Rank;
                        returnme.Add(returnedscores[i]);
                        if (returnme.Count == NumberToGet)
                        {
                            return returnme;
                        }
                    }
                }
            }
            return returnme;
        }
    }
    public class LiveStats
    {
        public List<LeaderboardScores> scoresbyleaderboard = new List<LeaderboardScores>();
        public List<LeaderboardScores> ClanScoresbyThisLeaderboard = new List<LeaderboardScores>();
        /// <summary>
        /// set to true whenever leaderboards are updated with new values
        /// </summary>
        public bool LeaderboardsJustUpdated;
        public LiveStats()
        {
            
        }

        public void GotLeaderboard(List<ScoreEntry> returnedscores, string LeaderboardID, bool IsClanEntry)
        {
            // Set before routing, whether or not the batch is null; nothing in this class clears
            // it.
            LeaderboardsJustUpdated = true;
            if (IsClanEntry)
                GotLEaderBoardAdder(ref ClanScoresbyThisLeaderboard, LeaderboardID, returnedscores);
            else
                GotLEaderBoardAdder(ref scoresbyleaderboard, LeaderboardID, returnedscores);
        }
        /// <summary>
        /// Every board with a matching id gets the batch, since the loop does not stop at the first
        /// match. A new board is created and filled only when none matched.
        /// </summary>
        private void GotLEaderBoardAdder(ref List<LeaderboardScores> leaderboardScores, string LeaderboardID, List<ScoreEntry> returnedscores)
        {
            bool Found = false;
            for(int i = 0; i < leaderboardScores.Count; i++)
            {
                if(leaderboardScores[i].LeaderBoardUID == LeaderboardID)
                {
                    leaderboardScores[i].AddData(returnedscores);
                    Found = true;
                }
            }
            if (!Found)
            {
                leaderboardScores.Add(new LeaderboardScores(LeaderboardID));
                leaderboardScores[leaderboardScores.Count - 1].AddData(returnedscores);
            }
        }

        /// <summary>
        /// Reads from the clan or individual collection. Personal rows are found by the user's PIX
        /// uid, clan rows by the clan party's ClanID. Returns null when the board, uid or clan
        /// party is missing.
        /// </summary>
        public LeaderboardEntry GetMyScoreFromThisLeaderBoard(UserData user, string LeaderboardUID, bool GetClanScore)
        {
            LeaderboardScores thislb = GetThisLeaderboard(LeaderboardUID, GetClanScore);
            if (thislb != null)
            {
                if (!GetClanScore)
                {
                    bool found;
                    string myUID = user.GetPixUID(out found);
                    if (found)
                    {
                        return thislb.GetEntryByPixUID(myUID);
                    }
                }
                else
                {
                    bool found;
                    PartyList theclan = user.Partylists.GetThisParty(PartyType.clan, out found);
                    if (found)
                    {
                        return thislb.GetEntryByPixUID(theclan.GetClanDescriptor().ClanID);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first board with the matching id in the chosen collection, or null.
        /// </summary>
        public LeaderboardScores GetThisLeaderboard(string LeaderboardUID, bool GetClanBoard)
        {
            if (GetClanBoard)
            {
                for (int i = 0; i < ClanScoresbyThisLeaderboard.Count; i++)
                {
                    if (ClanScoresbyThisLeaderboard[i].LeaderBoardUID == LeaderboardUID)
                    {
                        return ClanScoresbyThisLeaderboard[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < scoresbyleaderboard.Count; i++)
                {
                    if (scoresbyleaderboard[i].LeaderBoardUID == LeaderboardUID)
                    {
                        return scoresbyleaderboard[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only when some row on the board has the user's id and a Score equal to the
        /// collective score that userEvents reports for this leaderboard id. On clan boards the id
        /// is the clan party's ClanID. The found flag from the PIX uid lookup gates the check on
        /// both kinds of board.
        /// </summary>
        public bool DoesMyScoreMatchMyLeaderboardEntry(string LeaderboardUID, UserData user, bool IsClanLeaderboard)
        {
            LeaderboardScores thislb = GetThisLeaderboard(LeaderboardUID, IsClanLeaderboard);
            if (thislb == null) return false;
            bool found;
            string myUID = user.GetPixUID(out found);
            if (IsClanLeaderboard)
            {
                bool foundclan;
                myUID = user.Partylists.GetThisParty(PartyType.clan, out foundclan).GetClanDescriptor().ClanID;
                if (!foundclan) return false;
            }
            if (found)
            {
                int myCollectiveScore = user.userEvents.GetCollectiveScoreFromEventByUID(LeaderboardUID);
                for (int i = 0; i < thislb.returnedscores.Count; i++)
                {
                    if (myCollectiveScore == thislb.returnedscores[i].Score
                        && thislb.returnedscores[i].PIXID == myUID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

    }

}
