/*
 * Maps an object's runtime type to the push processor that handles it.
 */
using System;

namespace Spring.Comms.Core.PushProcessors
{
    public struct PushProcessorPair
    {
        public Type ObjectType;
        public BasePushProcessor Base_Processor;
    }
}
