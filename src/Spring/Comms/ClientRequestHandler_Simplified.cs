/*
 * Base for one request/response exchange: DoRequest passes the request to SpringCommManager with
 * CallToDelegate as the callback. CallToDelegate then sorts the answer into HandleResponse or
 * HandleFailedResponse, which subclasses override.
 */
using System;
using System.Security.Cryptography;
using Spring;
using Spring.Comms.Utils;

using Spring.DataBinding;
using Spring.DataBinding.Data;

using Spring.Comms.Errors;
using System.Collections.Generic;

namespace Spring.Comms
{
	public class ClientRequestHandler_Simplified<RETURN, REQ > where RETURN : BaseSerializableData where REQ : BaseSerializableData
	{
		protected RETURN DataResponse;

		public void DoRequest(BaseSerializableData inRequest)
		{
			bool Success = SpringCommManager.Singleton.DoRequest<RETURN, REQ>(inRequest,
                                                                              new RequestProcessed(this.CallToDelegate), true);

			// If the send cannot start, a NO_CONNECTION packet is built and goes through the same
			// CallToDelegate path, on the caller's thread.
			if(Success == false)
			{
				ErrorDataPacket edp = new ErrorDataPacket();
				edp.MsgHeadStacks = new List<string>();
				edp.MsgHeadStacks.Add(CommsError.NO_CONNECTION);
				CallToDelegate(edp);
			}

		}

		private void CallToDelegate(object inResponse)
		{
			try
			{
				// An ErrorDataPacket that is not a RETURN makes this cast throw, which leaves
				// DataResponse unchanged. A null response casts to null, reaches the check below
				// and ends in HandleFailedResponse(null).
				DataResponse = (RETURN)inResponse;
			}
			catch
			{
				ErrorDataPacket errorMsg = inResponse as ErrorDataPacket;
				if(errorMsg != null)
				{
					Console.WriteLine (errorMsg.MsgHeadStacks[0]);
				}
				HandleFailedResponse(errorMsg);
				return;
			}

			if(DataResponse == null)
			{
				ErrorDataPacket errorMsg = inResponse as ErrorDataPacket;
				if(errorMsg != null)
				{
					Console.WriteLine (errorMsg.MsgHeadStacks[0]);
				}
				HandleFailedResponse(errorMsg);
				return;
			}

			HandleResponse(DataResponse);
		}

		public virtual void HandleResponse(RETURN inreturn)
		{
		}

		public virtual void HandleFailedResponse(ErrorDataPacket edp)
		{
		}
	}
}
