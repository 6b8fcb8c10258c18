/*
 * Performs one synchronous encrypted request over TCP and routes the answer back. DoFireRequest
 * picks a cipher session and key from the request type, serializes and encrypts the request, sends
 * it, and deserializes the answer. It then updates session state in SpringCommManager and delivers
 * the result or an error packet. The handshake needs an order: a Session request first, whose
 * answer stores USessMod and USessPubKey, then a SessionFinalizeRequest that uses them. Only after
 * that do other requests use the per-user cipher.
 */
using System;

using Spring.Comms.Errors;
using Spring.Comms.Utils;

using Spring.Comms.TCP;

using System.Security.Cryptography;
using Spring.DataBinding;

using Spring.DataBinding.Data;

namespace Spring.Comms
{
	internal class RequestObjectHandler
	{
		private SpringCommManager SpringCommManager;
		private TCPManager TcpManager;
		
		public static string Server = "http://game-server.example/";
		public static string RequestType = "game";
		public static string Version = "v1";
		
		public RequestObjectHandler(SpringCommManager inSpringCommManager, TCPManager inManager, bool inPump = true)
		{
			SpringCommManager = inSpringCommManager;
			TcpManager = inManager;
		}
		
		public void FireRequest<T>(DataPacketClient inReq, ClientResponseHandler<T> inHandler, bool inPump = true )
		{
		}
		
		public void FireRequest<T>(DataPacketClient inReq, RequestProcessed funcToCall, bool inPump = true)
		{
		}
		
		public void FireRequest<RETURN, REQ >(BaseSerializableData inReq, ClientResponseHandler< RETURN > inHandler, bool inPump = true) where RETURN : BaseSerializableData where REQ : BaseSerializableData
		{
			DoFireRequest<RETURN, REQ>(inReq, null, inHandler, inPump);
		}
		
		public void FireRequest<RETURN, REQ >(BaseSerializableData inReq, RequestProcessed funcToCall, bool inPump = true) where RETURN : BaseSerializableData where REQ : BaseSerializableData
		{
			DoFireRequest<RETURN, REQ>(inReq, funcToCall, null, inPump);
		}
		
		/// <summary>
		/// Each public overload passes either the callback or the response handler and leaves the
		/// other null.
		/// </summary>
		private void DoFireRequest<RETURN, REQ >(BaseSerializableData inReq, RequestProcessed responseFunctionForCallback = null, ClientResponseHandler< RETURN > inResponseHandlerForCallback = null, bool inPump = true) where RETURN : BaseSerializableData where REQ : BaseSerializableData
		{
			byte[] encodedReqData = null;
			byte[] decodedResult = null;
			byte[] response = null;
			RijndaelManaged RijinSession = null;
			
			try
			{
				byte[] chosenKey;
				string packetType = inReq.GetType().Name.ToString();
				
				//Precall for Assymetric Encryption for get session
				if(packetType == typeof(SessionFinalizeRequest).Name)
				{
					// Finalize step: the client key in CSPK seeds the per-user cipher, which the
					// push processor also receives. CSPK is then replaced on the caller's request
					// object by AssymHelper's output under USessMod and USessPubKey. The request
					// itself still goes out under the general cipher.
					SessionFinalizeRequest request = (SessionFinalizeRequest)inReq;
					SpringCommManager.CommunicationHashKey = request.CSPK;
					SpringCommManager.UserRijin = StringCipher.GetRijndaelManaged(SpringCommManager.CommunicationHashKey, ref SpringCommManager.UserRijinHashKey);
					SpringCommManager.PushProcessManager.HashRignKey = SpringCommManager.UserRijinHashKey;
					SpringCommManager.PushProcessManager.HashRijn = SpringCommManager.UserRijin;
					request.CSPK = AssymHelper.EncryptHashKeyWithAssymWithString(SpringCommManager.USessMod, SpringCommManager.USessPubKey, request.CSPK);
					SpringCommManager.UserCommunicationHashKey = SpringCommManager.GeneralUserHashKey;
					RijinSession = SpringCommManager.GeneralRijin;
					chosenKey = SpringCommManager.GeneralRijinHashKey;
				}
				else if(packetType == typeof(Session).Name)
				{
					// Session step: the request's SCOMMKEY becomes the communication key sent with
					// every later request. The general cipher is used because no per-user cipher
					// exists yet.
					Session request = (Session)inReq;
					SpringCommManager.UserCommunicationHashKey = SpringCommManager.GeneralUserHashKey;
					SpringCommManager.UserCommunicationKey = request.SCOMMKEY;
					RijinSession = SpringCommManager.GeneralRijin;
					chosenKey = SpringCommManager.GeneralRijinHashKey;
				}
				else
				{
					RijinSession = SpringCommManager.UserRijin;
					chosenKey = SpringCommManager.UserRijinHashKey;
				}
				
				// Serializes through a pooled serializer unit and hands the unit back to the pool;
				// the bytes come back through encodedReqData.
				SpringDataSerializer.RecycleSerialzerUnit(SpringDataSerializer.GetSerialzerUnit().DoSerialize<REQ>(ref encodedReqData, inReq));
				
				encodedReqData = StringCipher.Encrypt(encodedReqData, RijinSession, ref chosenKey, -1);
				
				string service = Server + RequestType;
				
				TCPRequest tcpRequest = TcpManager.GetRequest();
				
				bool Error = false;
				
				// The request's type name is sent alongside the payload. response is kept apart
				// from decodedResult because the error path below reparses it as an
				// ErrorDataPacket.
				response = tcpRequest.SendRequestSync(Version, packetType, encodedReqData, SpringCommManager.UserCommunicationKey, out Error);
				decodedResult = response;
				
				if(Error)
				{
					// A transport error, like the failed decode below, becomes an exception, so
					// both reach the generic catch, where a received body is tried as an error
					// packet.
					throw new System.Exception();
				}
				
				RETURN outHandler;
				bool handDataGood = false;
				SpringDataSerializer.RecycleSerialzerUnit(SpringDataSerializer.GetSerialzerUnit().DoDeserialize<RETURN>( ref decodedResult,
				                                                                                                          out outHandler,
				                                                                                                          out handDataGood));
				
				if(handDataGood == false)
				{
					throw new System.Exception();
				}
				
				// Runs before any callback, so session values from a Session or finalize answer
				// are in place when the caller reacts.
				HandlePostInternalCatches(packetType, decodedResult);
				
				// A non-null result goes to the callback, called directly when inPump is false and
				// queued on the pump manager otherwise.
				if(responseFunctionForCallback != null && outHandler != null)
				{
					if(inPump == false)
					{
						responseFunctionForCallback(outHandler);
					}
					else
					{
						SpringCommManager.PumpMGR().AddEventToCall(responseFunctionForCallback, outHandler);
					}
				}
				else if(responseFunctionForCallback == null && inResponseHandlerForCallback != null)
				{
					// The response handler is called directly on this worker thread, inside the
					// try. An exception thrown by HandleResponse is therefore caught below and
					// leads to HandleFailedResponse on the same handler.
					inResponseHandlerForCallback.HandleResponse(outHandler);
				}
				
				// A null result still reaches the callback, once, with null. With only a response
				// handler, HandleResponse has already received the null above.
				if(outHandler == null && responseFunctionForCallback != null)
				{
					if(inPump == false)
					{
						responseFunctionForCallback(outHandler);
					}
					else
					{
						SpringCommManager.PumpMGR().AddEventToCall(responseFunctionForCallback, outHandler);
					}
				}
			}
			catch(ErrorDataPacketException ed)
			{
				if(responseFunctionForCallback != null)
				{
					if(inPump == false)
					{
						responseFunctionForCallback(ed.EDP);
					}
					else
					{
						SpringCommManager.PumpMGR().AddEventToCall(responseFunctionForCallback, ed.EDP);
					}
				}
				else if(inResponseHandlerForCallback != null)
				{
					inResponseHandlerForCallback.HandleFailedResponse(ed.EDP);
				}
			}
			catch(Exception e)
			{
				ErrorDataPacket edpErrorCatch = null;
				
				Console.WriteLine ("FIRE REQUEST HAS FAILED::" + e.Message);
				
				// If a body was received, it is reparsed as an ErrorDataPacket, and if that fails
				// the receivers get null. If there was no body, an INTERNAL_REQUEST_FAILED packet
				// holding the exception message and payload 0 is built instead.
				if(response != null)
				{
					try
					{
						bool handDataGood = false;
						SpringDataSerializer.RecycleSerialzerUnit(SpringDataSerializer.GetSerialzerUnit().DoDeserialize<ErrorDataPacket>( ref response,
						                                                                                                                 out edpErrorCatch,
						                                                                                                                 out handDataGood));
						
						if(handDataGood == false)
						{
							edpErrorCatch = null;
						}
					}
					catch
					{
						edpErrorCatch = null;
					}
				}
				else
				{
					try
					{
						edpErrorCatch = new ErrorDataPacket();
						edpErrorCatch.MsgHeadStacks.Add ("INTERNAL_REQUEST_FAILED");
						edpErrorCatch.MsgBodyStacks.Add(e.Message); 
						edpErrorCatch.ErrorPayload = 0;
					}
					catch
					{
						edpErrorCatch = null;
					}
				}
				
				if(responseFunctionForCallback != null)
				{
					if(inPump == false)
					{
						responseFunctionForCallback(edpErrorCatch);
					}
					else
					{
						SpringCommManager.PumpMGR().AddEventToCall(responseFunctionForCallback, edpErrorCatch);
					}
				}
				else if(inResponseHandlerForCallback != null)
				{
					inResponseHandlerForCallback.HandleFailedResponse(edpErrorCatch);
				}
			}
		}
		
		public void HandlePreInternalCatches(string typeString)
		{
			// Only the type name "Login" is handled; it copies CommunicationHashKey into
			// UserCommunicationHashKey.
			if(typeString == "Login")
			{
				SpringCommManager.UserCommunicationHashKey = SpringCommManager.CommunicationHashKey;
			}
		}
		
		public void HandlePostInternalCatches(string typeString, byte[] decodedByte)
		{
			// Keeps SMO and SEX from the Session answer as USessMod and USessPubKey, which the
			// SessionFinalizeRequest branch later uses on CSPK.
			if(typeString == typeof(Session).Name)
			{
				SessionResponse sres = null;

				SpringDataSerializer.RecycleSerialzerUnit(SpringDataSerializer.GetSerialzerUnit().DoDeserialize<SessionResponse>(ref decodedByte, out sres));
				
				SpringCommManager.USessMod = sres.SMO;
				SpringCommManager.USessPubKey = sres.SEX;
			}
			else if(typeString == typeof(SessionFinalizeRequest).Name)
			{
				// After the finalize answer, the user hash key switches from the general one to
				// the key taken from CSPK.
				SpringCommManager.UserCommunicationHashKey = SpringCommManager.CommunicationHashKey;
			}
		}
	}
}
