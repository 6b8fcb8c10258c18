/*
 * Requests a list of parties to browse through SpringCommManager and reports the outcome to the
 * caller's delegate as a ServerRespondedToGetListOfPartyRequest. The constructor stores the
 * delegate and sends at once. A refused send produces an immediate NoInternet result. Otherwise
 * DelegateCallback handles the reply later. On success it forwards four fields of the response. On
 * every failure all four of those slots are null, so only the error type separates the failure
 * cases.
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
    /// Objects of this class will not last long and is meant to manage the request to the server for a list of parties to browse;
    /// </summary>
    internal class DoGetListOfPartiesForBrowsing
    {
        /// <summary>
        /// Assigned before DoRequest because the refused-send path invokes it from inside the
        /// constructor.
        /// </summary>
        DEL_ServerRespondedToGetListOfClanForBrowsing delegateCallback;


        public DoGetListOfPartiesForBrowsing (GetListOfParties inDataRequest, DEL_ServerRespondedToGetListOfClanForBrowsing inDelegate)
        {

            delegateCallback = inDelegate;

            DoRequest(inDataRequest);
        }

        void DoRequest(GetListOfParties inDataRequest)
        {
            // Unlike some other requests in this folder, nothing from the request is kept, because
            // none of the results echo request data back.
            bool success = SpringCommManager.Singleton.DoRequest<GetListOfPartiesResponse, GetListOfParties>(inDataRequest, DelegateCallback, true);

            if (!success)
            {
                 delegateCallback(new ServerRespondedToGetListOfPartyRequest(ServerRequestErrorType.NoInternet, null, null, null, null));
            }
        }

        private void DelegateCallback(object response)
        {
            GetListOfPartiesResponse partiesToLoad = response as GetListOfPartiesResponse;

            if (partiesToLoad != null)
            {
                // The response's c, n, l and m fields are passed straight through in that order;
                // no checks are made on them here.
                ServerRespondedToGetListOfPartyRequest serverResponse = new ServerRespondedToGetListOfPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat,
                    partiesToLoad.c,
                    partiesToLoad.n,
                    partiesToLoad.l,
                    partiesToLoad.m);

                delegateCallback(serverResponse);
            }
            else
            {
                ErrorDataPacket error = response as ErrorDataPacket;

                // A null packet and CommsError.NO_CONNECTION both lead to NoInternet.
                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(new ServerRespondedToGetListOfPartyRequest(ServerRequestErrorType.NoInternet, null, null, null, null));
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    // TIMEOUT is checked only after the null test, so error is known to be
                    // non-null at this point.
                    delegateCallback(new ServerRespondedToGetListOfPartyRequest(ServerRequestErrorType.ServerTimeOut, null, null, null, null));
                }
                else
                {
                    // Every other error code becomes Unassigned_None with the same null payload.
                    delegateCallback(new ServerRespondedToGetListOfPartyRequest(ServerRequestErrorType.Unassigned_None, null, null, null, null));
                }
            }
        }

    }
}
