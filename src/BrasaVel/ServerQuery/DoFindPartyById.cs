/*
 * Sends one find-party-by-id request through SpringCommManager and reports the outcome to the
 * caller's delegate as a ServerRespondedToSearchPartyByIDRequest. The constructor stores the party
 * type and the delegate and then sends at once. A refused send calls the delegate synchronously
 * with NoInternet. Otherwise DelegateCallback turns the reply into one of five results. Every
 * non-success result uses the same filler values (null, null, -1, false), so callers should branch
 * on the error type rather than on those fields.
 */
using BrasaVel.ServerQuery.Party;
using Spring.DataBinding;
using BrasaVel.Server;
using BrasaVel.ServerQuery;
using Spring.DataBinding.Data;
using Spring.Comms;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Objects of this class will not last long and is meant to manage the request to the server for finding a party by its id;
    /// </summary>
    internal class DoFindPartyById
    {
        /// <summary>
        /// Assigned before DoRequest, since the refused-send path calls it during construction.
        /// </summary>
        DEL_ServerRespondedToFindPartyById delegateCallback;
        PartyType typeRequested;

        public DoFindPartyById(FindPartyById inDataRequest, DEL_ServerRespondedToFindPartyById inDelegate)
        {
            // The request's t field is cast to PartyType so that every result, including failures,
            // reports the type that was asked for.
            typeRequested = (PartyType) inDataRequest.t;


            delegateCallback = inDelegate;

            DoRequest(inDataRequest);
        }

        void DoRequest(FindPartyById inDataRequest)
        {
            // DelegateCallback is the method passed to the manager; when the manager returns
            // false, that method is not used and the NoInternet result is built here instead.
            bool success = SpringCommManager.Singleton.DoRequest<FindPartyByIdResponse, FindPartyById>(inDataRequest, DelegateCallback, true);

            if (!success)
            {
                delegateCallback(new ServerRespondedToSearchPartyByIDRequest(ServerRequestErrorType.NoInternet, typeRequested, null, null, -1, false));
            }
        }

        private void DelegateCallback(object response)
        {
            FindPartyByIdResponse partyToLoad = response as FindPartyByIdResponse;

            if (partyToLoad != null)
            { //Only one party comes back here, not a list
                // A well-formed response whose f field is false is reported as Unassigned_None
                // with the filler values, which is the same as an unclassified error. For example,
                // a FindPartyByIdResponse with f == false gives callers exactly the result an
                // unknown error code would give.
                if (partyToLoad.f == false)
                {
                    delegateCallback(new ServerRespondedToSearchPartyByIDRequest(ServerRequestErrorType.Unassigned_None, typeRequested, null, null, -1, false));
                }
                else
                {
                    // Only this branch forwards the response's c, n, i and e fields; every other
                    // branch substitutes null, null, -1 and false.
                    delegateCallback(new ServerRespondedToSearchPartyByIDRequest(ServerRequestErrorType.NoError_EverythingIsGreat, 
                        typeRequested,
                        partyToLoad.c,
                        partyToLoad.n,
                        partyToLoad.i,
                        partyToLoad.e));
                }
            }
            else
            {
                ErrorDataPacket error = response as ErrorDataPacket;

                // The null test short-circuits before MsgHeadStacks[0] is read. A reply that is
                // neither response type is also reported as NoInternet.
                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(new ServerRespondedToSearchPartyByIDRequest(ServerRequestErrorType.NoInternet, typeRequested, null, null, -1, false));
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    delegateCallback(new ServerRespondedToSearchPartyByIDRequest(ServerRequestErrorType.ServerTimeOut, typeRequested, null, null, -1, false));
                }
                else
                {
                    // Any other error code becomes Unassigned_None.
                    delegateCallback(new ServerRespondedToSearchPartyByIDRequest(ServerRequestErrorType.Unassigned_None, typeRequested, null, null, -1, false));
                }
            }
        }

    }
}
