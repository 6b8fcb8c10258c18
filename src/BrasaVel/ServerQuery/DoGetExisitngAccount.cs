/*
 * Asks the server for an existing account by pix id and social type, and hands the outcome to the
 * delegate as a ServerRequestResponse. The constructor keeps the pix id and social type from the
 * request, because the success reply is built from them plus the game id the server returns. When
 * the request is refused, when there is no error packet, or on NO_CONNECTION, the result is
 * NoInternet. TIMEOUT gives ServerTimeOut, and any other error gives Unassigned_None.
 */
using System.Linq;
using Spring.Comms;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// This class is responsible for getting an existing account from the server
    /// </summary>
    class DoGetExisitngAccount
    {
        DEL_ServerResponse_GetExisiting outD;
        /// <summary>
        /// Copied from the request so the success result can report which id and social type it
        /// answers.
        /// </summary>
        string pixID;
        SocialType socialTypeRequested;
        public DoGetExisitngAccount (GetAccount requestData, DEL_ServerResponse_GetExisiting _outdeligate)
        {
            outD = _outdeligate;
            pixID = requestData.p;
            // The request carries the social type as a number; it is cast back to SocialType here.
            socialTypeRequested = (SocialType)requestData.s;
            DoRequest(requestData);
        }

        private void DoRequest(GetAccount requestData)
        {
            bool success = SpringCommManager.Singleton.DoRequest<GetAccountResponse, GetAccount>(requestData, this.CallToDelegate, true);
            if(!success)
            {
                outD(new Server.ServerRequestResponse() { error = Server.ServerRequestErrorType.NoInternet});
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetAccountResponse typedResponse = inResponse as GetAccountResponse;
            if (typedResponse == null)
            { //unsuccessfull - no internet error
                ErrorDataPacket errorResponse = inResponse as ErrorDataPacket;
                // A response that is neither type, including null, is reported as NoInternet.
                if (errorResponse == null || errorResponse.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    outD(new Server.ServerRequestResponse() { error = Server.ServerRequestErrorType.NoInternet });
                }
                else if (errorResponse.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    outD(new Server.ServerRequestResponse() { error = Server.ServerRequestErrorType.ServerTimeOut });
                }
                else
                {
                    outD(new Server.ServerRequestResponse() { error = Server.ServerRequestErrorType.Unassigned_None });
                }
            }
            else
            {
                // The game id is the server's i value with its social prefix removed by
                // StripPrepend.
                outD(new Server.ServerRequestResponse() { error = Server.ServerRequestErrorType.NoError_EverythingIsGreat, pixId = pixID, gameId = SocialTypes.StripPrepend(typedResponse.i), socialType = socialTypeRequested});
            }
        }
    }
}
