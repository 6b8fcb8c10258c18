/*
 * Holds the owner, clan, event id and score for one submission.
 */
namespace BrasaVel.ServerQuery.Events
{
    class SubmitScoreRequest
    {
        public string PIXID;
        public string ClanID;
        public int Score;
        public string EventUID;
    }
}
