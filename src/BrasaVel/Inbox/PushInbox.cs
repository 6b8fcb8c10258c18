/*
 * A push processor that declares PushInboxResponse as the type that server data for this push is
 * deserialized into. OnHandlePush casts the incoming object and returns when the cast fails.
 */
using Spring.Comms;
using Spring.Comms.Core.PushProcessors;

namespace BrasaVel.Inbox
{
	public class PushInboxResponse : DataPacket
	{
	}

	class PushInbox_Processor : BasePushProcessor
	{
		public PushInbox_Processor() 
		{
			//The expected type of data returned from the server
			DataSerialzeType = typeof(PushInboxResponse);
		}

		public override void OnHandlePush( object inResponse )
		{			
			// The as cast yields null instead of throwing when the object is null or of another
			// type.
			PollInboxResponse Response = inResponse as PollInboxResponse;
			if( Response == null )
			{
				return;
			}
		}
	}
}
