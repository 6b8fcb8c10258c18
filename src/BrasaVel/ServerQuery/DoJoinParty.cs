/*
 * Sends a join-party request through SpringCommManager and reports the outcome to the caller's
 * delegate as a ServerRespondedToJoinPartyRequest. The constructor casts the request's t field to
 * a party type, stores the delegate and sends at once. A refused send gives an immediate
 * NoInternet result. Otherwise DelegateCallback first checks whether the reply is a
 * JoinPartyResponse. If it is, the response's s field decides between a full success result and a
 * bare failure. If it is not, the error packet is sorted into NoInternet, ServerTimeOut or
 * Unassigned_None. Every failure result carries false, the requested type and four nulls.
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
    /// Objects of this class will not last long and is meant to manage the request to the server for joining a party;
    /// </summary>
    internal class DoJoinParty
    {
        DEL_ServerRespondedToJoinParty delegateCallback;
        /// <summary>
        /// Kept from the request so that every result, including failures, carries the party type
        /// the join was for.
        /// </summary>
        PartyType typeRequested;

        public DoJoinParty(JoinParty inRequest, DEL_ServerRespondedToJoinParty inDelegate)
        {
            typeRequested = (PartyType)inRequest.t;
            
            // Set before DoRequest so that the synchronous NoInternet path has a delegate to call.
            delegateCallback = inDelegate;

            DoRequest(inRequest);
        }

        void DoRequest(JoinParty inRequest)
        {
            // The manager receives DelegateCallback; a false return is reported at once as
            // NoInternet.
            bool success = SpringCommManager.Singleton.DoRequest<JoinPartyResponse, JoinParty>(inRequest, DelegateCallback, true);

            if (!success)
            {
                delegateCallback(new ServerRespondedToJoinPartyRequest(ServerRequestErrorType.NoInternet, false, typeRequested, null, null, null, null));
            }
        }

        private void DelegateCallback(object resp)
        {
            JoinPartyResponse response = resp as JoinPartyResponse;

            if (response != null) //We got a valid response
            {
                // Only a response with s == true forwards its c, n, mp and mr fields, together
                // with true as the second argument.
                if (response.s == true)
                {
                    delegateCallback(new ServerRespondedToJoinPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat,
                        true,
                        typeRequested,
                        response.c,
                        response.n,
                        response.mp,
                        response.mr));
                }
                else
                {
                    // A response with s == false produces exactly the same object as an
                    // unrecognized error code below. For example, both give (Unassigned_None,
                    // false, type, null, null, null, null), so callers cannot tell a refused join
                    // from an unknown error.
                    delegateCallback(new ServerRespondedToJoinPartyRequest(ServerRequestErrorType.Unassigned_None,
                       false,
                       typeRequested,
                       null,
                       null,
                       null,
                       null));
                }
            }
            else
            {
                ErrorDataPacket error = resp as ErrorDataPacket;

                // The null check must come first so that MsgHeadStacks[0] is read only on a real
                // ErrorDataPacket. A reply of any other type also counts as NoInternet.
                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(new ServerRespondedToJoinPartyRequest(ServerRequestErrorType.NoInternet,
                        false,
                        typeRequested,
                        null,
                        null,
                        null,
                        null));
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    // Reached only when the packet is non-null and its first entry is not
                    // NO_CONNECTION.
                    delegateCallback(new ServerRespondedToJoinPartyRequest(ServerRequestErrorType.ServerTimeOut,
                        false,
                        typeRequested,
                        null,
                        null,
                        null,
                        null));
                }
                else
                {
                    // Catch-all for remaining error codes.
                    delegateCallback(new ServerRespondedToJoinPartyRequest(ServerRequestErrorType.Unassigned_None,
                       false,
                       typeRequested,
                       null,
                       null,
                       null,
                       null));
                }
            }
        }


    }
}
