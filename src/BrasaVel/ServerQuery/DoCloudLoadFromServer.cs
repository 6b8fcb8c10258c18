/*
 * Fetches a cloud save string from the server and reports a CloudSaveState plus the string through
 * the delegate given at construction. The constructor stores the delegate and sends the request at
 * once, so creating the object is what starts the load. If the request is refused, the delegate is
 * called right away with a no-server or timeout state. Otherwise the comms manager later hands
 * CallToDelegate either the typed response or an ErrorDataPacket, and that is mapped to a state.
 * Only Loading_Success passes a non-null string.
 */
using System.Linq;
using Spring.Comms;

using BrasaVel.CloudSave;
using BrasaVel.CloudSave.Selvanex;
using Spring.DataBinding;

using Spring.DataBinding.Data;

namespace BrasaVel.ServerQuery
{
    /// <summary>
    /// This manages doing a cloud load (getting a save from the server)
    /// </summary>
    class DoCloudLoadFromServer
    {
        private CloudSave_Selvanex.Del_LoadFromSelvanexCloudComplete delegateCallback;
        /// <summary>
        /// The delegate must be assigned before DoRequest, because a refused request calls it
        /// synchronously, before the constructor returns.
        /// </summary>
        public DoCloudLoadFromServer(CloudSave_Selvanex.Del_LoadFromSelvanexCloudComplete inDelegate, GetCloudSaveFromServer inDataPacket)
        {
            delegateCallback = inDelegate;
            DoRequest(inDataPacket);
        }

        public void DoRequest(GetCloudSaveFromServer inDataPacket)
        {
            bool success = SpringCommManager.Singleton.DoRequest<GetCloudSaveFromServerResponse, GetCloudSaveFromServer>(inDataPacket, CallToDelegate, true);

            // The connection flag decides the state: no connection gives Error_NoServer, and a
            // refusal while connected is reported as Error_TimeOut.
            if (!success)
            {
                if (!SpringCommManager.Singleton.ConnectedToServer)
                {
                    delegateCallback(CloudSaveState.Error_NoServer, null);
                }
                else //we are connected to the server
                {
                    delegateCallback(CloudSaveState.Error_TimeOut, null);
                }
            }
        }

        private void CallToDelegate(object inResponse)
        {
            GetCloudSaveFromServerResponse typedResponse = inResponse as GetCloudSaveFromServerResponse;
            if (typedResponse == null) //there was an error - we didnt get what we expected
            {
                ErrorDataPacket error = inResponse as ErrorDataPacket;
                if (error != null)
                {
                    // A server "NO CLOUD SAVE" header maps to the same state as an empty save, so
                    // callers see no save and an empty save alike. Reading MsgHeadStacks[0]
                    // assumes the packet has at least one header.
                    if (error.MsgHeadStacks[0] == "NO CLOUD SAVE")
                    {
                        delegateCallback(CloudSaveState.Error_StringNullOrEmpty, null);
                    }
                    else if (error.MsgHeadStacks[0] == Spring.Comms.Errors.CommsError.TIMEOUT)
                    {
                        delegateCallback(CloudSaveState.Error_TimeOut, null);
                    }
                    else
                    {
                        delegateCallback(CloudSaveState.Loading_LoadError, null);
                    }
                }
                else
                {
                    // Any other response, including null, is a generic load error.
                    delegateCallback(CloudSaveState.Loading_LoadError, null);
                }
            }
            else if (typedResponse.d == null ||
                        typedResponse.d == "null" ||
                        typedResponse.d == "" ||
                        typedResponse.d.Length == 0)
            { // cloudsave not there - we show return the error
                // A null d, an empty d or the literal text "null" counts as no save. For example,
                // d == "null" yields Error_StringNullOrEmpty, not Loading_Success.
                delegateCallback(CloudSaveState.Error_StringNullOrEmpty, null);
            }
            else
            {//- we found it
                delegateCallback(CloudSaveState.Loading_Success, typedResponse.d);
            }
        }
    }
}
