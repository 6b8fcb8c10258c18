/*
 * Listener contract for connection state. The login handler calls LoginSucceded and LoginFailed;
 * the session-finalize handler calls SessionConnected and SessionDisconnected on each listener.
 */
using Spring.Comms.Errors;
using Spring.DataBinding.Data;

namespace Spring.Comms.Interface
{
    public interface SpringTCPSocketInterface
    {
        void Disconnected();

        void Connected();

        void FailedConnection();
    
        void LoginSucceded(LoginResponse inResponse);
    
        void LoginFailed(ErrorDataPacket inErrorDataPacket);
        void SessionConnected();
        void SessionDisconnected();
    }
}
