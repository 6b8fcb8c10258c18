/*
 * Response handlers for the GetPixID reply and for Google and iOS purchase checks, each in two
 * versions. Every handler follows the same pattern: a successful response is only written to the
 * console, and a failed one goes straight to the base ClientResponseHandler handling. No listener
 * is told about either outcome, and none of these handlers reads its LoginData field.
 */
using System;
using Spring.DataBinding.Data;

namespace Spring.Comms.Response
{
    public class GetPixIDResponseHandler : ClientResponseHandler<GetPixIDResponse>
    {
        public GetPixID LoginData;
        public override void HandleResponse(GetPixIDResponse inResponse)
        {
            // Prints the response through its ToString; no other work is done with the result.
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            // Failures get only the base class's handling and reach no listener.
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    /// <summary>
    /// Same pattern as GetPixIDResponseHandler, applied to the Google purchase-check response.
    /// </summary>
    public class IAP_GoogleResponseHandler : ClientResponseHandler<IAP_GoogleCheckResponse>
    {
        public GetPixID LoginData;

        public override void HandleResponse(IAP_GoogleCheckResponse inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    public class IAP_GoogleResponseHandlerV2 : ClientResponseHandler<IAP_GoogleCheckResponseV2>
    {
        public GetPixID LoginData;

        public override void HandleResponse(IAP_GoogleCheckResponseV2 inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    /// <summary>
    /// Same pattern, applied to the iOS purchase-check response.
    /// </summary>
    public class IAP_IOSResponseHandler: ClientResponseHandler<IAP_IOSCheckResponse>
    {
        public GetPixID LoginData;

        public override void HandleResponse(IAP_IOSCheckResponse inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }

    public class IAP_IOSResponseHandlerV2 : ClientResponseHandler<IAP_IOSCheckResponseV2>
    {
        public GetPixID LoginData;

        public override void HandleResponse(IAP_IOSCheckResponseV2 inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
