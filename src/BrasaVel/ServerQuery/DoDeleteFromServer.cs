using System.Linq;
using Spring.Comms;
using Spring.DataBinding.Data;
using Spring.Comms.Errors;
using DEL_DoDeleteRequestCallBack = BrasaVel.SocialSereverQueries.DEL_DoDeleteRequestCallBack;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// This class is responsible for initating the request for deleting the save data from the server and handling whether it was successful or not
    /// </summary>
    internal class DoDeleteFromServer
    {
        private DEL_DoDeleteRequestCallBack callback;

        /// <summary>
        /// Building the object sends the delete, and the outcome only arrives through the callback.
        /// </summary>
        public DoDeleteFromServer(DeleteFromServer inRequest, DEL_DoDeleteRequestCallBack inDelegate)
        {
            callback = inDelegate;
            DoRequest(inRequest);
        }

        /// <summary>
        /// This actually does the request. Callback automatically goes back to CallToDelegate
        /// </summary>
        /// <param name="inRequest"></param>
        private void DoRequest(DeleteFromServer inRequest)
        {
            bool success = SpringCommManager.Singleton.DoRequest<DeleteFromServerResponse, DeleteFromServer>(inRequest, this.CallToDelegate, true);
            if (!success)
            {
                // Any failure to send is reported as NoInternet, whatever the connection state.
                callback(Server.ServerRequestErrorType.NoInternet);
            }
        }

        /// <summary>
        /// This handles the callback. Is responsible for making a callback with the proper data about the request
        /// </summary>
        /// <param name="inResponse"></param>
        private void CallToDelegate(object inResponse)
        {
            DeleteFromServerResponse typedResponse = inResponse as DeleteFromServerResponse;
            if (typedResponse != null)  //If it returns null then there was an error
            {
                if (typedResponse.s == true) //save was successful
                {
                    callback(Server.ServerRequestErrorType.NoError_EverythingIsGreat);
                }
                else //save failed
                {
                    // The server answered with s false. This is reported as Unassigned_None, not
                    // as a distinct failure.
                    callback(Server.ServerRequestErrorType.Unassigned_None);
                }
            }
            else
            {
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                // A response that is neither the expected type nor an ErrorDataPacket is treated
                // as no connection.
                if (error == null || error.MsgHeadStacks[0] == CommsError.NO_CONNECTION)
                {
                    callback(Server.ServerRequestErrorType.NoInternet);
                }
                else if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    callback(Server.ServerRequestErrorType.ServerTimeOut);
                }
                else
                {
                    callback(Server.ServerRequestErrorType.Unassigned_None);
                }
            }
        }
    }
}
