/*
 * Sends a message to another user's inbox through SpringCommManager and reports only an error type
 * to the caller's delegate. The constructor stores the delegate and sends at once. A refused send
 * calls the delegate synchronously with NoInternet. Otherwise CallToDelegate maps the reply. A
 * response whose s field is true gives NoError_EverythingIsGreat. Every other case, including a
 * timeout, gives NoInternet or Unassigned_None.
 */
using Spring.DataBinding;

using Spring.DataBinding.Data;
using Spring.Comms;
using Spring.Comms.Errors;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// Objects of this class will not last long and is meant to manage the request to the server for requested to send a message to another user's inbox;
    /// </summary>
    internal class DoPushToInboxRequest
    {
        /// <summary>
        /// The delegate takes only a ServerRequestErrorType, so no response data reaches the
        /// caller.
        /// </summary>
        DEL_ServerRespondedToSendMessageToOtehrUser delegateCallback;

        public DoPushToInboxRequest(PushToInbox inDataPacket, DEL_ServerRespondedToSendMessageToOtehrUser inDelegate)
        {
            delegateCallback = inDelegate;

            DoRequest(inDataPacket);
        }

        void DoRequest(PushToInbox inDataPacket)
        {
            bool success = SpringCommManager.Singleton.DoRequest<PushToInboxResponse, PushToInbox>(inDataPacket, CallToDelegate, true);

            if (!success)
            {
                // Called synchronously, before the constructor returns, when the manager rejects
                // the send.
                delegateCallback(ServerRequestErrorType.NoInternet);
            }

        }

        private void CallToDelegate(object resp)
        {
            PushToInboxResponse response = resp as PushToInboxResponse;

            if (response != null)
            {

                    // The response's s field alone decides between success and Unassigned_None.
                    if (response.s)
                    {
                        delegateCallback(ServerRequestErrorType.NoError_EverythingIsGreat);
                    }
                    else
                    {
                        delegateCallback(ServerRequestErrorType.Unassigned_None);
                    }

            }
            else
            {
                ErrorDataPacket error = resp as ErrorDataPacket;

                // The null check short-circuits before MsgHeadStacks[0] is read; a reply of an
                // unexpected type is also reported as NoInternet.
                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    delegateCallback(ServerRequestErrorType.NoInternet);
                }
                else
                {
                    // There is no separate TIMEOUT branch here, so a TIMEOUT packet is reported as
                    // Unassigned_None.
                    delegateCallback(ServerRequestErrorType.Unassigned_None);
                }
            }
        }


    }
}
