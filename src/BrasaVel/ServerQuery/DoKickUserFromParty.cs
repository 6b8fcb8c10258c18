/*
 * Sends a kick-user-from-party request through SpringCommManager and reports the outcome to the
 * caller's delegate as a ServerRespondedToKickUserFromPartyRequest. The constructor keeps the
 * whole request and the delegate, then sends at once. When the reply arrives, DelegateCallback
 * rebuilds the result from the stored request's t, c and m fields. It adds the response's s field
 * on success, or false on every error. A send the manager refuses is handled differently: the
 * result is built without the request, using PartyType.NONE and nulls.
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
    /// Objects of this class will not last long and is meant to manage the request to the server for removing a user from a party;
    /// </summary>
    internal class DoKickUserFromParty
    {
        DEL_ServerRespondedToKickUserFromParty delegateCallback;

        /// <summary>
        /// Held for the lifetime of the object because DelegateCallback reads its t, c and m fields
        /// after the reply arrives.
        /// </summary>
        KickUserFromParty req;

        public DoKickUserFromParty(KickUserFromParty inRequest, DEL_ServerRespondedToKickUserFromParty inCallback)
        {
            // Must be stored before DoRequest starts; DelegateCallback depends on it once the
            // manager delivers a reply.
            req = inRequest;
            delegateCallback = inCallback;

            DoRequest(inRequest);
        }

        void DoRequest(KickUserFromParty inRequest)
        {
            bool success = SpringCommManager.Singleton.DoRequest<KickUserFromPartyResponse, KickUserFromParty>(inRequest, DelegateCallback, true);

            if (!success)
            {
                // This immediate NoInternet result does not use req, so it reports PartyType.NONE
                // and nulls. A NoInternet result arriving later through DelegateCallback carries
                // the request's values instead.
                delegateCallback(new ServerRespondedToKickUserFromPartyRequest(ServerRequestErrorType.NoInternet, PartyType.NONE, false, null, null));
            }
        }

        private void DelegateCallback(object response)
        {
            KickUserFromPartyResponse kickResponse = response as KickUserFromPartyResponse;
            if (kickResponse != null)
            {
                // The response's s field is forwarded as the third argument; the request's t field
                // is cast to PartyType again on each use.
                ServerRespondedToKickUserFromPartyRequest resp = new ServerRespondedToKickUserFromPartyRequest(ServerRequestErrorType.NoError_EverythingIsGreat,
                    (PartyType)req.t, kickResponse.s, req.c, req.m);

                delegateCallback(resp);
            }
            else
            {
                ErrorDataPacket error = response as ErrorDataPacket;

                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    // Null or NO_CONNECTION packets still echo the request's data, with false in
                    // place of the response field; the null test short-circuits before
                    // MsgHeadStacks is indexed.
                    ServerRespondedToKickUserFromPartyRequest resp = new ServerRespondedToKickUserFromPartyRequest(ServerRequestErrorType.NoInternet,
                        (PartyType)req.t, false, req.c, req.m);
                    delegateCallback(resp);
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    ServerRespondedToKickUserFromPartyRequest resp = new ServerRespondedToKickUserFromPartyRequest(ServerRequestErrorType.ServerTimeOut,
                        (PartyType)req.t, false, req.c, req.m);
                    delegateCallback(resp);
                }
                else
                {
                    // Error codes other than NO_CONNECTION and TIMEOUT give Unassigned_None.
                    ServerRespondedToKickUserFromPartyRequest resp = new ServerRespondedToKickUserFromPartyRequest(ServerRequestErrorType.Unassigned_None,
                        (PartyType)req.t, false, req.c, req.m);
                    delegateCallback(resp);
                }
            }
        }


    }
}
