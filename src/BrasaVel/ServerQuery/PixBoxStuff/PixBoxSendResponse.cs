/*
 * Holds the error code and waiting flag of one pending PixBox send.
 */
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.PixBoxStuff
{
    class PixBoxSendResponse
    {
        internal ServerRequestErrorType error;
        internal bool IsWaitingForSever =false;

    }
}
