/*
 * Collects error messages per object in ObjectErrorMap. Each object maps to one ErrorDataPacket,
 * which is created on first use and then grown.
 */
using System.Collections.Generic;

using Spring.DataBinding.Data;

namespace Spring.Comms
{
	public class ErrorFactory
	{
		private static ErrorFactory TheFactory;
		public static ErrorFactory Singleton
		{
			get
			{
				if(TheFactory == null)
				{
					TheFactory = new ErrorFactory();
				}

				return TheFactory;
			}
		}
		
		public Dictionary<object, ErrorDataPacket> ObjectErrorMap = new Dictionary<object, ErrorDataPacket>();

		private ErrorFactory ()
		{
		}

		public void AddError(object inObject, string MessageHead, string MessageBody)
		{
			// Heads and bodies go into parallel lists, so entry n of each list belongs to the same
			// error.
			if(!ObjectErrorMap.ContainsKey (inObject))
			{
				ObjectErrorMap[inObject] = new ErrorDataPacket();
			}

			ObjectErrorMap[inObject].MsgHeadStacks.Add (MessageHead);
			ObjectErrorMap[inObject].MsgBodyStacks.Add (MessageBody);
		}

		public void AddError(object inObject, object mergingObject)
		{
			// A merge only happens when both objects already have packets; otherwise nothing
			// changes. The merged object's entries are copied and stay in place under their own
			// key.
			if(!ObjectErrorMap.ContainsKey (inObject))
			{
				return;
			}

			if(!ObjectErrorMap.ContainsKey (mergingObject))
			{
				return;
			}

			ObjectErrorMap[inObject].MsgHeadStacks.AddRange (ObjectErrorMap[mergingObject].MsgHeadStacks);
			ObjectErrorMap[inObject].MsgBodyStacks.AddRange (ObjectErrorMap[mergingObject].MsgBodyStacks);
		}

		public void SetErrorPayload(object inObject, byte Payload)
		{
			if(!ObjectErrorMap.ContainsKey (inObject))
			{
				ObjectErrorMap[inObject] = new ErrorDataPacket();
			}
			
			// Overwrites any earlier payload, so only the last value set is kept.
			ObjectErrorMap[inObject].ErrorPayload = Payload;
		}
	}
}
