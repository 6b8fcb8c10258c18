/*
 * Response handlers for the game event requests. Each success handler writes the response to the
 * console, and each failure handler passes the error to the ClientResponseHandler base. The event
 * metadata handler also turns the returned string array into an EventBase.
 */
using System;
using Spring.DataBinding.Data;

namespace Spring.Comms.Response
{
    public class Get_GameEventGetAllEventsIDsFromVersion_Handler : ClientResponseHandler<GameEvents_GetGameEventIDsFromCurrentVersion_Response>
    {
        public GetPixID LoginData;

        public override void HandleResponse(GameEvents_GetGameEventIDsFromCurrentVersion_Response inResponse)
        {
            Console.WriteLine(inResponse);
        }

        /// <summary>
        /// Adds nothing to the base failure behavior.
        /// </summary>
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    public class Get_GameEventGetEventMetaFromEventID_Handler : ClientResponseHandler<Get_GameEventGetEventMetaFromEventID_Response>
    {
        public GetPixID LoginData;

        /// <summary>
        /// SEME is parsed only when it is non-null and has more than 30 entries; a shorter array
        /// produces no EventBase. The result is kept in a local, and the console shows the raw
        /// response in every case.
        /// </summary>
        public override void HandleResponse(Get_GameEventGetEventMetaFromEventID_Response inResponse)
        {
            Core.GameEvents.EventBase MEMO = null;
            if (inResponse.SEME != null)
            {
                // Thirty entries hold at most 15 key/value pairs, because the parser reads the
                // entries two at a time.
                if (inResponse.SEME.Length > 30)
                {
                    MEMO = Core.GameEvents.EventBase.GetEventBaseFromStringArr(inResponse.SEME);
                }
            }
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
    /// <summary>
    /// Same pattern: prints on success and defers to the base on failure.
    /// </summary>
    public class Get_GameEventLeaderBoard_Handler : ClientResponseHandler<Get_GameEventLeaderBoard_Response>
    {
        public override void HandleResponse(Get_GameEventLeaderBoard_Response inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
    /// <summary>
    /// Only prints the returned value; no reward state changes here.
    /// </summary>
    public class Set_GameEventCollectReward_Handler : ClientResponseHandler<Set_GameEventCollectReward_Return>
    {
        public override void HandleResponse(Set_GameEventCollectReward_Return inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
    /// <summary>
    /// Prints the participation result; failures go to the base handler.
    /// </summary>
    public class Set_GameEventParticipationRequest_Handler : ClientResponseHandler<Set_GameEventParticipationRequest_Return>
    {
        public override void HandleResponse(Set_GameEventParticipationRequest_Return inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
    /// <summary>
    /// Prints the submit result; failures go to the base handler.
    /// </summary>
    public class Set_GameEventSubmitEventRequest_Handler : ClientResponseHandler<Set_GameEventSubmitEventRequest_Response>
    {
        public override void HandleResponse(Set_GameEventSubmitEventRequest_Response inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
