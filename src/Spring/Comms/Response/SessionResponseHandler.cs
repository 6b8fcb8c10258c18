/*
 * First step of session setup. When a session reply succeeds, this handler sends a
 * SessionFinalizeRequest through the manager's CRM, carrying this handler's SCOMMKEY and the key
 * from GetMyCommunicationKey. A new SesssionFinalizeResponseHandler handles that reply, so control
 * passes from session, to finalize, to the listeners. When the session reply fails, the handler
 * reconnects or force-disconnects depending on the error. The Amazon purchase-check handler only
 * logs its responses.
 */
using System;
using System.Threading;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;

namespace Spring.Comms.Response
{
    public class SessionResponseHandler : ClientResponseHandler<SessionResponse>
    {
        private SpringCommManager SpringCommManager;

        /// <summary>
        /// Must be set before HandleResponse runs, since its value is copied into the finalize
        /// request.
        /// </summary>
        public string SCOMMKEY;
        public SessionResponseHandler(SpringCommManager inSpringCommManager)
        {
            SpringCommManager = inSpringCommManager;
        }

        public string GetMyCommunicationKey()
        {
            return "YOUR_COMMUNICATION_KEY";
        }
        
        /// <summary>
        /// This field is static, so every instance shares it. A successful session reply sets it
        /// back to 10.
        /// </summary>
        public static int SessionResponseRetry = 10;
        public override void HandleResponse(SessionResponse inResponse)
        {
            SessionResponseRetry = 10;
            SesssionFinalizeResponseHandler _sesssionFinalizeResponseHandler = new SesssionFinalizeResponseHandler(SpringCommManager);
            SessionFinalizeRequest _sessionFinalizeRequest = new SessionFinalizeRequest
            {
                SCOMMKEY = SCOMMKEY,
                CSPK = GetMyCommunicationKey()
            };
            SpringCommManager.CRM.SendRequest<SessionFinalizeResponse, SessionFinalizeRequest>(_sessionFinalizeRequest, _sesssionFinalizeResponseHandler, true);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            try
            {
                // Blocks the calling thread for 100 ms before choosing how to recover.
                Thread.Sleep(100);
                // Only the first error code is checked. NO_CONNECTION or TIMEOUT leads to a
                // reconnect; any other code forces a disconnect.
                if (inFailedResponse.MsgHeadStacks[0] == CommsError.NO_CONNECTION ||
                    inFailedResponse.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    SpringCommManager.ReconnectSession();
                }
                else
                {
                    SpringCommManager.ForceDisconnect();
                }

                // Runs after the reconnect or disconnect call has returned.
                base.HandleFailedResponse(inFailedResponse);
            }
            catch (AggregateException exceptionContainer)
            {
                // Only AggregateException is caught, and each inner exception is logged with its
                // stack trace. When one is caught, base.HandleFailedResponse is skipped.
                foreach (Exception ex in exceptionContainer.InnerExceptions)
                {
                    CommsLogger.Instance.AddLog(ex.Message + "\n" + ex.StackTrace);
                }
            }
        }
    }

    public class IAP_AmazonResponseHandler : ClientResponseHandler<IAP_AmazonCheckResponse>
    {
        public override void HandleResponse(IAP_AmazonCheckResponse inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
