/*
 * Polled wrapper around DoGetEventsRequest. DoTryToGetEvents sets Waiting and starts a request
 * from the last index; the callback stores the response and clears Waiting. UpdategetEventsManager
 * then passes the new events and their version to the user's events and returns true. The error
 * type the callback receives is not checked.
 */
using System.Collections.Generic;
using BrasaVel.Server;
using Spring.Comms.Core.GameEvents;

namespace BrasaVel.ServerQuery.Events
{
    class GetEventsManager
    {
        public delegate void Del_DidGetEventsResponse(GetEventsResponse _getEventsResponse, ServerRequestErrorType errortype);
        static bool Waiting = false;

        static GetEventsResponse getEventsResponse;
        static public void DoTryToGetEvents(int LastEventsGotIndex)
        {
            Waiting = true;
            DoGetEventsRequest d = new DoGetEventsRequest(DidGetEventsResponse, LastEventsGotIndex);
        }

        static public void DidGetEventsResponse(GetEventsResponse _getEventsResponse, ServerRequestErrorType errortypr)
        {

            getEventsResponse = _getEventsResponse;
            Waiting = false;
        }

        /// <summary>
        /// Repeats the validation with the same stored response on every call while not waiting.
        /// </summary>
        static public bool UpdategetEventsManager(UserData user)
        {
            if (!Waiting)
            {
                Waiting = false;
                user.userEvents.VallidateNewEventsOnGetFromServer(getEventsResponse.NewEventsReturned, getEventsResponse.ThisEventGetVersion);
                return true;
            }
            return false;
        }

    }

    class GetEventsResponse
    {
        public int ThisEventGetVersion;
        public List<EventBase> NewEventsReturned = new List<EventBase>();
    }
}
