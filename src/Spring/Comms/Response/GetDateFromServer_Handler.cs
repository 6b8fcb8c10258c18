/*
 * Handles the server date reply by printing it to the console; failures go to the base
 * ClientResponseHandler.
 */
using System;
using Spring.DataBinding.Data;

namespace Spring.Comms.Response
{
    public class GetDateFromServer_Handler : ClientResponseHandler<GetDateFromServer_Response>
    {
        public GetDateFromServer LoginData;

        /// <summary>
        /// The date value is not stored; only its printed form is produced.
        /// </summary>
        public override void HandleResponse(GetDateFromServer_Response inResponse)
        {
            Console.WriteLine(inResponse);
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
