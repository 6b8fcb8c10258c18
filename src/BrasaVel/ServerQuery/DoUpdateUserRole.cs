/*
 * Sends an update-user-role request through SpringCommManager and reports the outcome to the
 * caller's delegate as a ServerRespondedToUpdateUserRoleRequest. The constructor keeps the request
 * and the delegate, then sends at once. Only the success path uses the stored request: it builds
 * the result from the request's t, c, m and r fields plus the response's s field. Every failure
 * path, whether the send was refused or an error packet arrived, uses PartyType.NONE, false, two
 * nulls and PartyUserRole.NONE.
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
    /// Objects of this class will not last long and is meant to manage the request to the server for changing a user's role in a party;
    /// </summary>
    internal class DoUpdateUserRole
    {
        /// <summary>
        /// Kept until the reply arrives because the success result is built from its t, c, m and r
        /// fields.
        /// </summary>
        UpdateUserRole dataRequest;
        DEL_ServerRespondedToUpdateUserRole callback;

        public DoUpdateUserRole(UpdateUserRole inRequest, DEL_ServerRespondedToUpdateUserRole inCallback)
        {
            dataRequest = inRequest;
            callback = inCallback;

            DoRequest(inRequest);
        }

        void DoRequest(UpdateUserRole inRequest)
        {
            bool success = SpringCommManager.Singleton.DoRequest<UpdateUserRoleResponse, UpdateUserRole>(inRequest, DelegateCallback, true);

            if (!success)
            {
                // Same default values as the error branches below; only the error type differs
                // between failure results.
                callback(new ServerRespondedToUpdateUserRoleRequest(ServerRequestErrorType.NoInternet,
                    PartyType.NONE, false, null, null, PartyUserRole.NONE));
            }
        }

        private void DelegateCallback(object resp)
        {
            UpdateUserRoleResponse response = resp as UpdateUserRoleResponse;

            if (response != null)
            {
                // The request's t and r fields are cast to PartyType and PartyUserRole, and the
                // response's s field is forwarded. For example, a reply with s == false still
                // arrives as NoError_EverythingIsGreat.
                callback(new ServerRespondedToUpdateUserRoleRequest(ServerRequestErrorType.NoError_EverythingIsGreat,
                    (PartyType)dataRequest.t, response.s, dataRequest.c, dataRequest.m, (PartyUserRole)dataRequest.r));
            }
            else
            {
                ErrorDataPacket error = resp as ErrorDataPacket;

                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    // The null test comes first so that MsgHeadStacks[0] is read only on a real
                    // packet; TIMEOUT maps to ServerTimeOut, and any other code maps to
                    // Unassigned_None.
                    callback(new ServerRespondedToUpdateUserRoleRequest(ServerRequestErrorType.NoInternet,
                        PartyType.NONE, false, null, null, PartyUserRole.NONE));
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    callback(new ServerRespondedToUpdateUserRoleRequest(ServerRequestErrorType.ServerTimeOut,
                        PartyType.NONE, false, null, null, PartyUserRole.NONE));
                }
                else
                {
                    callback(new ServerRespondedToUpdateUserRoleRequest(ServerRequestErrorType.Unassigned_None,
                        PartyType.NONE, false, null, null, PartyUserRole.NONE));
                }
            }
        }
    }
}
