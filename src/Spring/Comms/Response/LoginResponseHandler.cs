/*
 * Handles the login reply by passing the outcome to each socket listener held by the
 * SpringCommManager given at construction. On success each listener gets LoginSucceded with the
 * full response. On failure the base handling runs first, and then each listener gets LoginFailed
 * with the error packet.
 */
using System;
using Spring.Comms.Interface;
using Spring.DataBinding.Data;

namespace Spring.Comms.Response
{
    public class LoginResponseHandler : ClientResponseHandler<LoginResponse>
    {
        private SpringCommManager SpringCommManager;

        public Login LoginData;

        /// <summary>
        /// The manager must be set here, because both handlers reach the listeners through its
        /// TCPSocketInterManager.
        /// </summary>
        public LoginResponseHandler(SpringCommManager inSpringCommManager)
        {
            SpringCommManager = inSpringCommManager;
        }

        public override void HandleResponse(LoginResponse inResponse)
        {
            Console.WriteLine(inResponse);
            foreach (SpringTCPSocketInterface _springTcpSocketInterface in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                _springTcpSocketInterface.LoginSucceded(inResponse);
            }
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
            // Listeners are told only after base.HandleFailedResponse returns.
            foreach (SpringTCPSocketInterface _springTcpSocketInterface in SpringCommManager.TCPSocketInterManager.SocketLists)
            {
                _springTcpSocketInterface.LoginFailed(inFailedResponse);
            }
        }
    }
}
