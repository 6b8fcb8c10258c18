/*
 * Starts an events leaderboard request through SpringCommManager and reports whether it was
 * accepted. GotEventsLeaderboardFromServer is registered as the callback for the reply.
 */
using SEngine;
using Spring.Comms;
using Spring.Comms.Core.GameEvents;
using System.Collections.Generic;

namespace BrasaVel.ServerQuery.Requests.Events
{
    class GetEventsLeaderboardRequestHandler
    {
        /// <summary>
        /// numEntries is passed to the comm call before start, the reverse of this method's
        /// parameter order; returns false when the call refuses the request.
        /// </summary>
        public bool GetEventsLeaderboard(EVENTLEADERBOARDTYPE leaderboardType, string pixId, int start, List<string> idsToGet, int numEntries = 20)
        {
            //Fire off the request
            if (!SpringCommManager.Singleton.GetEventsLeaderboard(leaderboardType, pixId, numEntries, start, idsToGet,
                                                                    new RequestProcessed(GotEventsLeaderboardFromServer)))
            {
                return false;
            }

            return true;
        }

        public void GotEventsLeaderboardFromServer(object response)
        {
            
        }
    }
}
