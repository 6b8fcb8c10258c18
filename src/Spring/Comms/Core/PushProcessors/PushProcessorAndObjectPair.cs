/*
 * Pairs a push processor with the object it should be given.
 */
namespace Spring.Comms.Core.PushProcessors
{
    public struct PushProcessorAndObjectPair
    {
        public BasePushProcessor PushProcessor;
        public object ObjectData;
    }
}
