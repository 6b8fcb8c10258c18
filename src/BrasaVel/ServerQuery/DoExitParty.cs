/*
 * Sends one leave-party request through SpringCommManager and reports the outcome to the caller's
 * delegate as a ServerRespondedToExitPartyRequest. The constructor records the party type and the
 * delegate, then issues the request at once. If the manager returns false, the delegate is called
 * synchronously with NoInternet. Otherwise CallToDelegate runs when the manager hands back either
 * an ExitPartyResponse or an ErrorDataPacket, and it sorts that reply into one result. Every
 * result carries the party type taken from the request.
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
    /// Objects of this class will not last long and is meant to manage the request to the server for leaving a party;
    /// </summary>
    internal class DoExitParty
    {
        /// <summary>
        /// Assigned before DoRequest runs, because the refused-request path invokes it while the
        /// constructor is still executing.
        /// </summary>
        DEL_ServerRespondedToExitParty delegateCallback;
        PartyType partyToRemove;

        public DoExitParty(ExitParty inDataRequest, DEL_ServerRespondedToExitParty inDelegate)
        {
            // The request's t field is cast once here so that failure results can still report the
            // party type.
            partyToRemove = (PartyType)inDataRequest.t;

            delegateCallback = inDelegate;

            DoRequest(inDataRequest);
        }

        void DoRequest (ExitParty inDataRequest)
        {
            // A false return is treated as having no connection, and the caller gets the
            // NoInternet result immediately.
            bool success = SpringCommManager.Singleton.DoRequest<ExitPartyResponse, ExitParty>(inDataRequest, CallToDelegate, true);

            if (!success)
            {
                ServerRespondedToExitPartyRequest response = new ServerRespondedToExitPartyRequest(ServerRequestErrorType.NoInternet, partyToRemove, false);
                delegateCallback(response);
            }
        }

        private void CallToDelegate(object resp)
        {
            ExitPartyResponse response = resp as ExitPartyResponse;
            ServerRespondedToExitPartyRequest serverResponse = null;

            if (response != null) //We got a valid response
            {
                // On success the response's s field is forwarded as the third argument; every
                // failure path passes false there instead.
                serverResponse = new ServerRespondedToExitPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat,
                    partyToRemove,
                    response.s);
            }
            else
            {
                ErrorDataPacket error = resp as ErrorDataPacket;

                // The null test must come first: || short-circuits, so MsgHeadStacks is indexed
                // only when an ErrorDataPacket exists. A reply of any other type also ends up here
                // as NoInternet.
                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    serverResponse = new ServerRespondedToExitPartyRequest(ServerRequestErrorType.NoInternet, partyToRemove, false);
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    serverResponse = new ServerRespondedToExitPartyRequest(ServerRequestErrorType.ServerTimeOut, partyToRemove, false);
                }
                else
                {
                    // Any error code other than NO_CONNECTION or TIMEOUT maps to Unassigned_None.
                    serverResponse = new ServerRespondedToExitPartyRequest(ServerRequestErrorType.Unassigned_None, partyToRemove, false);
                }
            }

            delegateCallback(serverResponse);
        }


    }
}
