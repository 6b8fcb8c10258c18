/*
 * Declares a DataPacket subclass with no members for inbox poll responses, and a class with only
 * an empty constructor.
 */
using Spring.Comms;

namespace BrasaVel.Inbox
{
	public class PollInboxResponse : DataPacket
	{
	}

	class PollInbox
	{
		public PollInbox()
		{
		}
	}
}
