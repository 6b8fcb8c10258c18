using System;
using Spring.DataBinding.Data;
using System.Threading;
using Spring.Comms.Errors;
namespace Spring.Comms.Response
{
	public class HeartbeatResponseHandler : ClientResponseHandler<HeartbeatResponse>
	{

	    SpringCommManager SpringCommManager;
        
        public HeartbeatResponseHandler(SpringCommManager inSpringCommManager)
        {
            SpringCommManager = inSpringCommManager;
        }

		public override void HandleResponse(HeartbeatResponse inResponse) {

		}

		/// <summary>
		/// Timeout and no-connection failures try to reconnect the session. Any other failure
		/// forces a disconnect. Only an AggregateException is caught here.
		/// </summary>
		public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
		{
            
            try
            {
                Thread.Sleep(100);
                // If MsgHeadStacks is empty, this indexer throws, and that is not caught.
                if (inFailedResponse.MsgHeadStacks[0] == CommsError.NO_CONNECTION
                    || inFailedResponse.MsgHeadStacks[0] == CommsError.TIMEOUT)
                {
                    //If the server is ghosted, it seems we haven't caught it yet on the client and it's tring to send up request of the heart beat
                    //Becasue of that, we are going to go force the connect and run a login for the same socket
                    SpringCommManager.ReconnectSession();
                }
                else
                {
                    SpringCommManager.ForceDisconnect();
                }
                base.HandleFailedResponse(inFailedResponse);
            }
            catch (AggregateException  ae)
            {
                foreach (Exception e in ae.InnerExceptions)
                {
                    CommsLogger.Instance.AddLog(e.Message + "\n" + e.StackTrace);
                }
            }
		}
	}
}
