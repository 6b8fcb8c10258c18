/*
 * Owns one TCPManager that every request shares, and starts each send on its own task. Each
 * SendRequest overload builds a fresh RequestObjectHandler inside a Task and returns at once.
 * Results arrive later through the handler or the callback.
 */
using Spring.Comms.TCP;
using Spring.DataBinding;
using System.Threading.Tasks;

namespace Spring.Comms
{
	internal class RequestManager
	{
		private SpringCommManager SpringCommManager;
		private TCPManager tcpManager;
		public RequestManager(SpringCommManager inSpringCommManager)
		{
			SpringCommManager = inSpringCommManager;
			// The connection manager is created once here. StartConnection and ForceDisconnect act
			// on this same instance that the send tasks use.
			tcpManager = new TCPManager(SpringCommManager);
		}
		
		public bool StartConnection(string inIP, int inPort)
		{
			return tcpManager.StartConnection(inIP, inPort);
		}
		
		public void ForceDisconnect()
		{
			tcpManager.ForceDisconnect();
		}

		public void SendRequest<T>(DataPacketClient inReq, ClientResponseHandler<T> inHandler, bool inPump = true)
		{
			// The task is not awaited, so the caller learns the outcome only through the callback
			// path. Every overload passes true as FireRequest's pump flag.
			Task newtask = new Task(()=>{
				RequestObjectHandler resHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				resHandler.FireRequest<T>(inReq, inHandler, true);
			});
			
			newtask.Start ();
		}

		public void SendRequest<T>(DataPacketClient inReq, RequestProcessed funcToCall, bool inPump = true)
		{
			Task newtask = new Task(()=>{
				RequestObjectHandler resHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				resHandler.FireRequest<T>(inReq, funcToCall, true);
			});
			
			newtask.Start ();
		}

		/// <summary>
		/// In the typed variants, RETURN is the expected answer type and REQ is the type used to
		/// serialize the request.
		/// </summary>
		public void SendRequest<RETURN, REQ>(BaseSerializableData inReq, ClientResponseHandler< RETURN > inHandler, bool inPump = true) where RETURN : BaseSerializableData where REQ : BaseSerializableData
		{
			Task newtask = new Task(()=>{
				RequestObjectHandler resHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				resHandler.FireRequest< RETURN, REQ >(inReq, inHandler, true);
			});
			
			newtask.Start ();
		}

		public void SendRequest<RETURN, REQ>( BaseSerializableData inReq, RequestProcessed funcToCall, bool inPump = true) where RETURN : BaseSerializableData where REQ : BaseSerializableData
		{
			Task newtask = new Task(()=>{
				RequestObjectHandler resHandler = new RequestObjectHandler(SpringCommManager, tcpManager, inPump);
				resHandler.FireRequest< RETURN, REQ >(inReq, funcToCall, true);
			});
			
			newtask.Start ();
		}
	}
}
