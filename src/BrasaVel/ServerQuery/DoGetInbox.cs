/*
 * Fetches a user's inbox through SpringCommManager and reports the result to a delegate that takes
 * three things: the message payload, an error type and the request's removal list. The constructor
 * stores the delegate and sends at once. DoRequest first requires the request's social type to be
 * SpringServer. CallToDelegate then classifies the reply. The removal list captured in DoRequest
 * is passed back unchanged with every outcome, so the caller receives it whether or not the
 * request worked.
 */
using System;
using System.Collections.Generic;
using Spring.DataBinding;
using BrasaVel.Server;
using Spring.DataBinding.Data;
using Spring.Comms;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Objects of this class will not last long and is meant to manage the request to the server for a user's inbox;
    /// </summary>
    internal class DoGetInbox
    {


        /// <summary>
        /// Copied from the request's r field in DoRequest and handed back with every callback; it
        /// is never modified here.
        /// </summary>
        public List<string> messages_to_remove;
        DEL_ServerRespondedToPixBoxMessageQuery delegateCallback;
        

        public DoGetInbox(GetInbox dataRequest, DEL_ServerRespondedToPixBoxMessageQuery inDelegate)
        {
            delegateCallback = inDelegate;

            DoRequest(dataRequest);
        }

        void DoRequest(GetInbox dataRequest)
        {
            // Captured before the social-type check, so the field is already set even if the check
            // throws.
            this.messages_to_remove = dataRequest.r;
            SocialType Type_Requested = Spring.Comms.SocialTypes.GetSocialTypeFromID(dataRequest.i);

            // If the type derived from the request's i field is not SpringServer, an exception is
            // thrown out of the constructor before anything is sent, and the delegate is never
            // called.
            if (Type_Requested != SocialType.SpringServer)
            {
                throw new Exception("REMEMBER TO PREPEND BEFORE DOING REQUEST");
            }

            // On a false return the delegate gets a null payload with NoInternet.
            bool success = SpringCommManager.Singleton.DoRequest<GetInboxResponse, GetInbox>(dataRequest, CallToDelegate, true);

            if (!success)
            {
                delegateCallback(null, ServerRequestErrorType.NoInternet, messages_to_remove);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetInboxResponse response = inResponse as GetInboxResponse;

            if (response != null)
            {
                // Only the success path passes a payload, response.p; every failure passes null.
                delegateCallback(response.p, ServerRequestErrorType.NoError_EverythingIsGreat, messages_to_remove);
            }
            else
            {
                ErrorDataPacket errorResp = inResponse as ErrorDataPacket;

                // A null packet also counts as no connection.
                if (errorResp == null || errorResp.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(null, ServerRequestErrorType.NoInternet, messages_to_remove);
                }
                else if (errorResp.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    delegateCallback(null, ServerRequestErrorType.ServerTimeOut, messages_to_remove);
                }
                else
                {
                    // Error codes other than NO_CONNECTION and TIMEOUT become Unassigned_None.
                    delegateCallback(null, ServerRequestErrorType.Unassigned_None, messages_to_remove);
                }
            }
        }
       
    }
}
