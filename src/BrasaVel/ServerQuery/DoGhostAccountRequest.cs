/*
 * Sends a ghost-account request to the server through SpringCommManager as soon as the object is
 * built, and reports the outcome as a ServerRequestResponse through the stored delegate. If the
 * send fails, NoInternet is reported at once. Otherwise the comm manager later calls
 * CallToDelegate, which maps the reply to an error type.
 */
using Spring.Comms;
using Spring.Comms.Errors;
using Spring.DataBinding.Data;
using Spring.DataBinding;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery
{
    class DoGhostAccountRequest
    {
        private DEL_ServerResponseToGhostAccount delegateCallback;
        public DoGhostAccountRequest(GhostAccount inData, DEL_ServerResponseToGhostAccount Del_Response)
        {
            // The delegate is stored before DoRequest runs because the failure path in DoRequest
            // can call it before the constructor returns.
            delegateCallback = Del_Response; 
            DoRequest(inData);
        }

        private void DoRequest(GhostAccount inData)
        {
            // The handler passed here can receive a GhostAccountResponse or some other object, and
            // CallToDelegate sorts out which.
            bool success = SpringCommManager.Singleton.DoRequest<GhostAccountResponse, GhostAccount>(inData, this.CallToDelegate, true);
            if (!success)
            {
                delegateCallback(new ServerRequestResponse() {error = ServerRequestErrorType.NoInternet });
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GhostAccountResponse typedResponse = inResponse as GhostAccountResponse;
            ServerRequestResponse response = new ServerRequestResponse();
            if (typedResponse == null) //Error
            {
                ErrorDataPacket errorPacket = inResponse as ErrorDataPacket;
                // Only a CommsError.NO_CONNECTION packet or an unknown response maps to
                // NoInternet. Other errors become Unassigned_None.
                if (errorPacket == null || errorPacket.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    response.error = ServerRequestErrorType.NoInternet;
                }
                else
                {
                    response.error = ServerRequestErrorType.Unassigned_None;
                }
            }
            else
            {
                // s is the server's success flag. False yields Unassigned_None, the same value as
                // an unrecognised error packet.
                if (typedResponse.s == true) //true - success - great;
                {
                    response.error = ServerRequestErrorType.NoError_EverythingIsGreat;
                }
                else //false - failed
                {
                    response.error = ServerRequestErrorType.Unassigned_None;
                }
            }
            // Every path reports through this single callback, including a server reply with s
            // false.
            delegateCallback(response);
        }
    }
}
