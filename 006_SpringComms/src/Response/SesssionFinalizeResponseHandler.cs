using System;
using Spring.Comms.Interface;
using Spring.DataBinding.Data;

namespace Spring.Comms.Response
{
    public class SesssionFinalizeResponseHandler : ClientResponseHandler<SessionFinalizeResponse>
    {
        private SpringCommManager SpringCommManager;

        public SesssionFinalizeResponseHandler(SpringCommManager inSpringCommManager)
        {
            SpringCommManager = inSpringCommManager;
        }

        public override void HandleResponse(SessionFinalizeResponse inResponse)
        {
            // SUCCED is logged but not checked, so listeners hear SessionConnected whatever its
            // value.
            Console.WriteLine(inResponse.SUCCED);
            foreach (SpringTCPSocketInterface _springTcpSocketInterface in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                _springTcpSocketInterface.SessionConnected();
            }
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            // Any finalize failure is reported to listeners as a disconnect, without the error
            // details.
            foreach (SpringTCPSocketInterface _springTcpSocketInterface in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                _springTcpSocketInterface.SessionDisconnected();
            }
        }
    }
}
