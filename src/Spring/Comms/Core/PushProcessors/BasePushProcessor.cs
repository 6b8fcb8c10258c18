/*
 * Base push handler whose virtual OnHandlePush does nothing until a subclass overrides it.
 */
using System;

namespace Spring.Comms.Core.PushProcessors
{
    public class BasePushProcessor
    {
        public Type DataSerialzeType;
        public virtual void OnHandlePush(object inResponse)
        {

        }
    }
}
