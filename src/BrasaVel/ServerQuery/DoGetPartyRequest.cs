/*
 * Fetches the user's party of a given type through SpringCommManager and reports the outcome to
 * the caller's delegate as a ServerRespondedToGetPartyRequest. The constructor casts and keeps the
 * requested party type, stores the delegate and sends at once. A refused send yields an immediate
 * NoInternet result. Otherwise CallToDelegate classifies the reply. Any GetPartyResponse counts as
 * NoError_EverythingIsGreat, whatever its contents. Error replies map to NoInternet, ServerTimeOut
 * or Unassigned_None, each with false and four nulls.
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
    /// Objects of this class will not last long and is meant to manage the request to the server for a user's party;
    /// </summary>
    internal class DoGetPartyRequest
    {
        DEL_ServerRespondedToGetUserParty delegateCallback;
        /// <summary>
        /// Echoed in every result, success or failure, so the caller can tell which party type a
        /// result belongs to.
        /// </summary>
        PartyType PartyTypeRequested;

        public DoGetPartyRequest(GetParty inDataPacket, DEL_ServerRespondedToGetUserParty inDelegateCallback)
        {
            // The cast is taken from the request's t field before sending, because the response is
            // not read for the type.
            PartyTypeRequested = (PartyType)inDataPacket.t;

            delegateCallback = inDelegateCallback;

            DoRequest(inDataPacket);
        }

        void DoRequest(GetParty inDataPacket)
        {
            //Attempt to request
            bool success = SpringCommManager.Singleton.DoRequest<GetPartyResponse, GetParty>(inDataPacket, CallToDelegate, true);

            if (!success)
            {
                // Same shape as the NO_CONNECTION error result below: false followed by four
                // nulls.
                delegateCallback(new ServerRespondedToGetPartyRequest(ServerRequestErrorType.NoInternet, PartyTypeRequested, false, null, null, null, null));
            }

        }

        private void CallToDelegate(object resp)
        {
            GetPartyResponse response = resp as GetPartyResponse;

            if (response != null) //We got a valid response
            {
                    // The response's f field is forwarded as it is, with no check. For example, a
                    // response with f == false still arrives as NoError_EverythingIsGreat, so
                    // callers must inspect that field themselves.
                    ServerRespondedToGetPartyRequest serverResponse = new ServerRespondedToGetPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat,
                        PartyTypeRequested,
                        response.f,
                        response.c,
                        response.n,
                        response.mp, 
                        response.mr);

                    delegateCallback(serverResponse);
            }
            else
            {
                ErrorDataPacket error = resp as ErrorDataPacket;

                // Short-circuit evaluation keeps MsgHeadStacks[0] from being read on a null
                // packet. A reply of an unexpected type is reported as NoInternet.
                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(new ServerRespondedToGetPartyRequest(ServerRequestErrorType.NoInternet, PartyTypeRequested, false, null, null, null, null));
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    delegateCallback(new ServerRespondedToGetPartyRequest(ServerRequestErrorType.ServerTimeOut, PartyTypeRequested, false, null, null, null, null));
                }
                else
                {
                    // Unrecognized error codes fall back to Unassigned_None.
                    delegateCallback(new ServerRespondedToGetPartyRequest(ServerRequestErrorType.Unassigned_None, PartyTypeRequested, false, null, null, null, null));
                }
            }
        }

    }
}
