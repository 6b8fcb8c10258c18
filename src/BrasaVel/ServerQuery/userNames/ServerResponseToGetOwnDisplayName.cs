/*
 * Holds the waiting flag, error code and name from a display-name fetch.
 */
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.userNames
{
    class ServerResponseToGetOwnDisplayName
    {
        internal bool IsWaitingForServer;  
        internal ServerRequestErrorType    error;
        internal string DisplayNameRetrieved;
    }
}
