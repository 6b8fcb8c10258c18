//just sends score requests in the background
using System;
using BrasaVel.Server;
using Spring.Comms;

namespace BrasaVel.ServerQuery.Events
{
    /// <summary>
    /// Sends one score submission as a side effect of construction; the instance keeps no state
    /// afterwards.
    /// </summary>
    internal class DoSendScoreRequests
    {
        /// <summary>
        /// Copies the event UID, PIXID, score and clan ID from scorerequests into the wire request
        /// and reports through inCallback. An error packet, a null reply or a request that
        /// DoRequest did not accept gives NoInternet; anything else gives success.
        /// </summary>
        public DoSendScoreRequests(SubmitScoreRequest scorerequests, Del_SentScoreReply inCallback)
        {
            Spring.Comms.Response.Set_GameEventSubmitEventRequest_Handler eventreq = new Spring.Comms.Response.Set_GameEventSubmitEventRequest_Handler();
            Spring.DataBinding.Data.Set_GameEventSubmitEventRequest scoerrequest = new Spring.DataBinding.Data.Set_GameEventSubmitEventRequest();

            scoerrequest.EID = scorerequests.EventUID;
            scoerrequest.ID = scorerequests.PIXID;
            scoerrequest.SCORE = scorerequests.Score;
            scoerrequest.CID = scorerequests.ClanID;

            bool Submitted = SpringCommManager.Singleton.DoRequest<Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response, Spring.DataBinding.Data.Set_GameEventSubmitEventRequest>(
                    scoerrequest,
                    new RequestProcessed(inResponse =>
                    {
                        // Error packets are checked before the explicit cast below.
                        Spring.DataBinding.Data.ErrorDataPacket packet = inResponse as Spring.DataBinding.Data.ErrorDataPacket;
                        if (packet != null)
                        {
                            //OnRequestFailed
                            inCallback(ServerRequestErrorType.NoInternet);
                            return;
                        }

                        Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response response = (Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response)inResponse;
                        if (response == null)
                        {
                            Console.WriteLine("Set_GameEventSubmitEventRequest FAILED");
                            inCallback(ServerRequestErrorType.NoInternet);
                            return;
                        }

                        // Updated does not change the outcome: any reply that casts to a non-null
                        // response is reported as success.
                        if (response.Updated)
                        {
                            inCallback(ServerRequestErrorType.NoError_EverythingIsGreat);
                        }
                        else
                        {
                            inCallback(ServerRequestErrorType.NoError_EverythingIsGreat);
                        }

                    }),
                    true);
            // Covers the case where DoRequest returns false, reported separately from the reply
            // callback.
            if (!Submitted)
            {
                inCallback(ServerRequestErrorType.NoInternet);
            }
        }
    }

}
