/*
 * Declares an empty internal class with no fields or methods.
 */
namespace Spring.Comms.TCP
{
    class TCPRequestManager
    {
    }
}
