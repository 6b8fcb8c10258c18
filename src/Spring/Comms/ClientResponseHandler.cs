/*
 * Base class for response receivers. HandleResponse gets the decoded result, and
 * HandleFailedResponse gets the error packet, which may be null.
 */
using Newtonsoft.Json;

using Spring.Comms;
using Spring.DataBinding.Data;

namespace Spring.Comms
{
	public class ClientResponseHandler<T>
	{
		public virtual void HandleResponse(T inResponse)
		{
		}
		
		public virtual void HandleFailedResponse(ErrorDataPacket inFailedResponse)
		{
		}
	}
}
