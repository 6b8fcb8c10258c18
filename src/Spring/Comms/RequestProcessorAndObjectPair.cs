/*
 * Callback types for finished requests and for server results given as strings, plus a struct
 * pairing a callback with its object.
 */
namespace Spring.Comms
{
    public delegate void RequestProcessed(object inObj);

    public delegate void ServerResultCallback(string inResult);
}

namespace Spring.Comms.Core
{
    public struct RequestProcessorAndObjectPair
    {
        public RequestProcessed Request;
        public object ObjectData;
    }
}
