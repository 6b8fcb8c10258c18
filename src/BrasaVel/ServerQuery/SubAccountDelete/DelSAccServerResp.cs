/*
 * Wraps the error code of one server reply to a sub-account deletion request.
 */
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.SubAccountDelete
{
    class DelSAccServerResp
    {
        public ServerRequestErrorType error;
        public DelSAccServerResp (ServerRequestErrorType error)
        {
            this.error = error;
        }
    }
}
