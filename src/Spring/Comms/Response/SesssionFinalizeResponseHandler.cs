/*
 * Last step of session setup; SessionResponseHandler creates one for each finalize request it
 * sends. It turns the finalize reply into SessionConnected or SessionDisconnected for every socket
 * listener held by the manager.
 */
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
            // SUCCED is logged and checked; listeners hear SessionConnected only when it is set,
            // and SessionDisconnected otherwise.
            Console.WriteLine(inResponse.SUCCED);
            foreach (SpringTCPSocketInterface _springTcpSocketInterface in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                if (inResponse.SUCCED)
                {
                    _springTcpSocketInterface.SessionConnected();
                }
                else
                {
                    _springTcpSocketInterface.SessionDisconnected();
                }
            }
        }

        /// <summary>
        /// A failed finalize request counts as a disconnect. Base handling is not called, and
        /// listeners get no error packet.
        /// </summary>
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            foreach (SpringTCPSocketInterface _springTcpSocketInterface in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                _springTcpSocketInterface.SessionDisconnected();
            }
        }
    }
}
