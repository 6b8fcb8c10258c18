/*
 * Holds the waiting flag and error code of a display-name update.
 */
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.userNames
{
    class ServerResponseToSetDisplayName
    {
        internal bool IsWaitingForServer;
        internal ServerRequestErrorType error;
    }
}
