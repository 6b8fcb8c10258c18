/*
 * Holds a DeleteType selection and a step counter for delete tests, but UpdateDeleteTests has an
 * empty body and uses neither.
 */
using Spring.Comms;
using BrasaVel.Server;

namespace BrasaVel.UnitTests
{
    internal class DeleteTests
    {
        static DeleteType testType;

        public delegate void DEL_ServerCallback(ServerRequestErrorType resp);

        static int Step = 0;
        public static void UpdateDeleteTests(SocialManagerMain manager, UserData user)
        {
        }
    }
}
