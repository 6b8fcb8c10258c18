/*
 * Sends a cloud save packet to the server and reports the outcome as a CloudSaveState through the
 * delegate given at construction. It uses the same construct-and-send pattern as the load. A
 * refused request is reported at once. A reply is sorted into timeout, failed save, not signed in,
 * or success, and success depends on the response's s flag.
 */
using Spring.Comms;
using BrasaVel.CloudSave.Selvanex;
using Spring.DataBinding.Data;
using BrasaVel.CloudSave;
using Spring.Comms.Errors;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// This class sends the cloud save string to the server to be saved in the users cloudsave
    /// </summary>
    class DoCloudSaveOnServer
    {
        private CloudSave_Selvanex.Del_SaveToSelvanexCloudComplete delegateCallback;
        /// <summary>
        /// Storing the delegate first matters, because DoRequest may call it before this
        /// constructor returns.
        /// </summary>
        public DoCloudSaveOnServer(CloudSave_Selvanex.Del_SaveToSelvanexCloudComplete inDelegate, CloudSaveOnServer inDataPacket)
        {
            delegateCallback = inDelegate;
            DoRequest(inDataPacket);
        }

        public void DoRequest(CloudSaveOnServer inDataPacket)
        {
            bool success = SpringCommManager.Singleton.DoRequest<CloudSaveOnServerResponse, CloudSaveOnServer>(inDataPacket, CallToDelegate, true);

            if (!success)
            {
                if (!SpringCommManager.Singleton.ConnectedToServer)
                {
                    delegateCallback(CloudSaveState.Error_NoServer);
                }
                else //we are connected to the server
                {
                    delegateCallback(CloudSaveState.Error_TimeOut);
                }
            }
        }

        public void CallToDelegate(object inResponse)
        {
            CloudSaveOnServerResponse typedResponse = inResponse as CloudSaveOnServerResponse;
            if (typedResponse == null) //there was an error - we didnt get what we expected
            {
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                // A missing error packet and a NO_CONNECTION header both fall to ErrorNotSignedIn,
                // not Error_NoServer. So a dropped connection seen in the reply is reported
                // differently from one seen when sending.
                if (error != null && error.MsgHeadStacks[0] != CommsError.NO_CONNECTION)
                {
                    if (error.MsgHeadStacks[0] == CommsError.TIMEOUT)
                    {
                        delegateCallback(CloudSaveState.Error_TimeOut);
                    }
                    else
                    {
                        delegateCallback(CloudSaveState.Saving_SaveFailed);
                    }
                }
                else
                {
                    delegateCallback(CloudSaveState.ErrorNotSignedIn);
                }
            }
            else
            {
                // The server answered, but s false is treated the same as an unknown error packet:
                // Saving_SaveFailed.
                if (typedResponse.s) //true - success - great;
                {
                    delegateCallback(CloudSaveState.Saving_SaveSuccess);
                }
                else //false - failed
                {
                    delegateCallback(CloudSaveState.Saving_SaveFailed);
                }
            }
        }
    }
}
