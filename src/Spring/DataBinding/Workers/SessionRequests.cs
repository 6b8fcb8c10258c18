/*
 * Pairs each session, login, heartbeat and lookup message with a worker that turns it into bytes
 * and back. Each Write override emits the fields one after another with BinaryWriter, with no
 * names or tags. The matching Read override pulls them back in exactly the same order and types,
 * so the byte layout is fixed only by that order, and changing one side without the other shifts
 * every later field. Strings go out length-prefixed, bools as one byte and ints as four
 * little-endian bytes. Messages without fields write nothing and read nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    /// <summary>
    /// Session carries only SCOMMKEY, so its whole encoding is one length-prefixed string; a
    /// 36-character key from GenerateSessionUID takes 37 bytes, one prefix byte plus 36 ASCII
    /// bytes.
    /// </summary>
    public class Session_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Session>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Session inData)
        {
            // A null SCOMMKEY is sent as an empty string, so after a round trip the reader holds
            // "" and never null; code that checks for a missing key must test for empty.
            inBWriter.Write(inData.SCOMMKEY ?? string.Empty);

        }

        public override Spring.DataBinding.Data.Session ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Session outData = new Spring.DataBinding.Data.Session(); // THIS WILL POOL
            // ReadString consumes the length prefix and then that many UTF-8 bytes; if the stream
            // ends first it throws EndOfStreamException and no object is returned.
            outData.SCOMMKEY = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// SMO is written before SEX and read back in the same order. Both are plain strings, so
    /// reading them in swapped order would put each value into the other field with no error.
    /// </summary>
    public class SessionResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.SessionResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.SessionResponse inData)
        {
            inBWriter.Write(inData.SMO ?? string.Empty);
            inBWriter.Write(inData.SEX ?? string.Empty);

        }

        public override Spring.DataBinding.Data.SessionResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.SessionResponse outData = new Spring.DataBinding.Data.SessionResponse(); // THIS WILL POOL
            outData.SMO = inReader.ReadString();
            outData.SEX = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Layout: SCOMMKEY string, then CSPK string. This worker writes whatever text CSPK holds and
    /// applies no encryption of its own.
    /// </summary>
    public class SessionFinalizeRequest_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.SessionFinalizeRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.SessionFinalizeRequest inData)
        {
            inBWriter.Write(inData.SCOMMKEY ?? string.Empty);
            inBWriter.Write(inData.CSPK ?? string.Empty);

        }

        public override Spring.DataBinding.Data.SessionFinalizeRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.SessionFinalizeRequest outData = new Spring.DataBinding.Data.SessionFinalizeRequest(); // THIS WILL POOL
            // Read order must match the write order above: SCOMMKEY first, then CSPK.
            outData.SCOMMKEY = inReader.ReadString();
            outData.CSPK = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// The reply is a single bool, one byte on the wire: 1 for true, 0 for false.
    /// </summary>
    public class SessionFinalizeResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.SessionFinalizeResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.SessionFinalizeResponse inData)
        {
            inBWriter.Write(inData.SUCCED);

        }

        public override Spring.DataBinding.Data.SessionFinalizeResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.SessionFinalizeResponse outData = new Spring.DataBinding.Data.SessionFinalizeResponse(); // THIS WILL POOL
            // ReadBoolean reads one byte and treats any non-zero value as true, so a byte of 2
            // also yields SUCCED = true.
            outData.SUCCED = inReader.ReadBoolean();

            return outData;
        }
    }

    /// <summary>
    /// Login's layout is PIXID and ATokenID (strings), SubAcc (one byte), SubAccID and REG
    /// (strings), then SType (four bytes). Because the types are mixed, a misordered read does more
    /// than swap values: it misparses every later field, for example by taking a string's length
    /// byte as SubAcc.
    /// </summary>
    public class Login_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Login>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Login inData)
        {
            inBWriter.Write(inData.PIXID ?? string.Empty);
            inBWriter.Write(inData.ATokenID ?? string.Empty);
            // SubAcc is a value type and is written as is, with no null fallback; its single byte
            // sits between two strings and must be read back at exactly this position.
            inBWriter.Write(inData.SubAcc);
            inBWriter.Write(inData.SubAccID ?? string.Empty);
            inBWriter.Write(inData.REG ?? string.Empty);
            // SType is written as a four-byte little-endian Int32, so SType = 2 becomes the bytes
            // 02 00 00 00.
            inBWriter.Write(inData.SType);

        }

        public override Spring.DataBinding.Data.Login ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Login outData = new Spring.DataBinding.Data.Login(); // THIS WILL POOL
            outData.PIXID = inReader.ReadString();
            outData.ATokenID = inReader.ReadString();
            outData.SubAcc = inReader.ReadBoolean();
            outData.SubAccID = inReader.ReadString();
            outData.REG = inReader.ReadString();
            // ReadInt32 needs four more bytes; a stream that ends right after REG throws
            // EndOfStreamException.
            outData.SType = inReader.ReadInt32();

            return outData;
        }
    }

    /// <summary>
    /// LoginResponse is one string, ATOK.
    /// </summary>
    public class LoginResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.LoginResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.LoginResponse inData)
        {
            inBWriter.Write(inData.ATOK ?? string.Empty);

        }

        public override Spring.DataBinding.Data.LoginResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.LoginResponse outData = new Spring.DataBinding.Data.LoginResponse(); // THIS WILL POOL
            // An absent token comes back as "" rather than null, because the writer substitutes an
            // empty string.
            outData.ATOK = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Sub_Login has the same six fields as Login, in the same order and with the same types, so
    /// the two encodings are byte-for-byte identical and nothing in these bytes tells them apart.
    /// </summary>
    public class Sub_Login_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Sub_Login>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Sub_Login inData)
        {
            inBWriter.Write(inData.PIXID ?? string.Empty);
            inBWriter.Write(inData.ATokenID ?? string.Empty);
            inBWriter.Write(inData.SubAcc);
            inBWriter.Write(inData.SubAccID ?? string.Empty);
            inBWriter.Write(inData.REG ?? string.Empty);
            inBWriter.Write(inData.SType);

        }

        public override Spring.DataBinding.Data.Sub_Login ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Sub_Login outData = new Spring.DataBinding.Data.Sub_Login(); // THIS WILL POOL
            // Reads the same six values as Login's reader, in the same order.
            outData.PIXID = inReader.ReadString();
            outData.ATokenID = inReader.ReadString();
            outData.SubAcc = inReader.ReadBoolean();
            outData.SubAccID = inReader.ReadString();
            outData.REG = inReader.ReadString();
            outData.SType = inReader.ReadInt32();

            return outData;
        }
    }

    /// <summary>
    /// Each ':'-joined list goes out as one plain string that is never split or counted here, so a
    /// mismatch between the number of ids and the number of tokens passes through unnoticed.
    /// </summary>
    public class Sub_LoginResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Sub_LoginResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Sub_LoginResponse inData)
        {
            inBWriter.Write(inData.PIXID ?? string.Empty);
            inBWriter.Write(inData.ATOK ?? string.Empty);

        }

        public override Spring.DataBinding.Data.Sub_LoginResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Sub_LoginResponse outData = new Spring.DataBinding.Data.Sub_LoginResponse(); // THIS WILL POOL
            outData.PIXID = inReader.ReadString();
            outData.ATOK = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Heartbeat request and reply have no fields: writing adds zero bytes to the stream, and
    /// reading consumes none and returns a new empty instance.
    /// </summary>
    public class HeartbeatRequest_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.HeartbeatRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.HeartbeatRequest inData)
        {

        }

        public override Spring.DataBinding.Data.HeartbeatRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.HeartbeatRequest outData = new Spring.DataBinding.Data.HeartbeatRequest(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// Like HeartbeatRequest, reading consumes no bytes, so any data after this point in the stream
    /// stays in place for whatever reads next.
    /// </summary>
    public class HeartbeatResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.HeartbeatResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.HeartbeatResponse inData)
        {

        }

        public override Spring.DataBinding.Data.HeartbeatResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.HeartbeatResponse outData = new Spring.DataBinding.Data.HeartbeatResponse(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// GetPixID sends PID and then ATokenID; each falls back to an empty string when null.
    /// </summary>
    public class GetPixID_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetPixID>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetPixID inData)
        {
            inBWriter.Write(inData.PID ?? string.Empty);
            inBWriter.Write(inData.ATokenID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetPixID ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetPixID outData = new Spring.DataBinding.Data.GetPixID(); // THIS WILL POOL
            outData.PID = inReader.ReadString();
            outData.ATokenID = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// The response has no fields, so writing is empty and reading yields an object that carries no
    /// data.
    /// </summary>
    public class GetPixIDResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetPixIDResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetPixIDResponse inData)
        {

        }

        public override Spring.DataBinding.Data.GetPixIDResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetPixIDResponse outData = new Spring.DataBinding.Data.GetPixIDResponse(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// GetDateFromServer and its response have no fields, so neither of them writes or reads any
    /// bytes.
    /// </summary>
    public class GetDateFromServer_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetDateFromServer>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetDateFromServer inData)
        {

        }

        public override Spring.DataBinding.Data.GetDateFromServer ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetDateFromServer outData = new Spring.DataBinding.Data.GetDateFromServer(); // THIS WILL POOL

            return outData;
        }
    }

    public class GetDateFromServer_Response_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetDateFromServer_Response>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetDateFromServer_Response inData)
        {

        }

        public override Spring.DataBinding.Data.GetDateFromServer_Response ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetDateFromServer_Response outData = new Spring.DataBinding.Data.GetDateFromServer_Response(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// Layout: GC string, then RC string; a null in either becomes "".
    /// </summary>
    public class Get_GameRegionVersion_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Get_GameRegionVersion>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Get_GameRegionVersion inData)
        {
            inBWriter.Write(inData.GC ?? string.Empty);
            inBWriter.Write(inData.RC ?? string.Empty);

        }

        public override Spring.DataBinding.Data.Get_GameRegionVersion ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Get_GameRegionVersion outData = new Spring.DataBinding.Data.Get_GameRegionVersion(); // THIS WILL POOL
            outData.GC = inReader.ReadString();
            outData.RC = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// No fields: writing does nothing, and reading returns a fresh empty instance.
    /// </summary>
    public class Get_GameRegionVersionResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Get_GameRegionVersionResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Get_GameRegionVersionResponse inData)
        {

        }

        public override Spring.DataBinding.Data.Get_GameRegionVersionResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Get_GameRegionVersionResponse outData = new Spring.DataBinding.Data.Get_GameRegionVersionResponse(); // THIS WILL POOL

            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Opens a session under the general key; SCOMMKEY names it on every later request. Reply:
    /// SessionResponse.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Session : BaseSerializableData
    {
		/// <summary>
		/// Stays null until it is assigned. GenerateSessionUID does not set it, so the caller must
		/// store that result here before the message is written.
		/// </summary>
		public string SCOMMKEY = default(string);

		/// <summary>
		/// A new unique id for SCOMMKEY.
		/// </summary>
		public string GenerateSessionUID()
		{
			// Guid.NewGuid().ToString() uses the default "D" format: 32 lowercase hex digits in
			// groups of 8-4-4-4-12 separated by hyphens, 36 characters in all. The method reads no
			// instance state.
			return Guid.NewGuid().ToString();
		}
	}

    /// <summary>
    /// The server's public RSA key (base64 modulus and exponent) that encrypts CSPK in
    /// SessionFinalizeRequest.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class SessionResponse : BaseSerializableData
    {
		/// <summary>
		/// Both values are held as text; this class does no base64 decoding and builds no key.
		/// </summary>
		public string SMO = default(string);
		public string SEX = default(string);
	}

    /// <summary>
    /// Hands the server CSPK, the key of the user cipher, RSA-encrypted. Reply:
    /// SessionFinalizeResponse.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class SessionFinalizeRequest : BaseSerializableData
    {
		public string SCOMMKEY = default(string);
		/// <summary>
		/// Held and sent as a string; nothing in this class encrypts or checks it.
		/// </summary>
		public string CSPK = default(string);
	}

    /// <summary>
    /// A single flag, which SessionFinalizeResponse_SerializerWork writes as one byte.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class SessionFinalizeResponse : BaseSerializableData
    {
		/// <summary>
		/// Defaults to false, so an instance that was never read or set holds false.
		/// </summary>
		public bool SUCCED;
	}

    /// <summary>
    /// Logs the session in (SpringCommManager.Login, LoginWithGameAccount). Reply: LoginResponse.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Login : BaseSerializableData
    {
		/// <summary>
		/// The worker names each field explicitly, so reordering these declarations alone does not
		/// change the wire layout; only the order inside Login_SerializerWork does.
		/// </summary>
		public string PIXID = default(string);
		public string ATokenID = default(string);
		/// <summary>
		/// The bool and int fields have no null state; they default to false and 0 and are always
		/// written.
		/// </summary>
		public bool SubAcc;
		public string SubAccID = default(string);
		public string REG = default(string);
		/// <summary>
		/// Sent as a raw Int32; neither side checks its range.
		/// </summary>
		public int SType;
	}

    /// <summary>
    /// ATOK is the access token the later requests need.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class LoginResponse : BaseSerializableData
    {
		/// <summary>
		/// Written as "" when null, so after a round trip an absent token reads as an empty string.
		/// </summary>
		public string ATOK = default(string);
	}

    /// <summary>
    /// Registers or logs in a sub-account (SpringCommManager.LoginWithSubAccount). Reply:
    /// Sub_LoginResponse.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Sub_Login : BaseSerializableData
    {
		/// <summary>
		/// Same fields, types and order as Login. A field added here needs its own Write and Read
		/// lines in Sub_Login_SerializerWork, because that worker lists every field by name.
		/// </summary>
		public string PIXID = default(string);
		public string ATokenID = default(string);
		public bool SubAcc;
		public string SubAccID = default(string);
		public string REG = default(string);
		public int SType;
	}

    /// <summary>
    /// PIXID and ATOK hold one id and one token per account, each list joined with ':'.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Sub_LoginResponse : BaseSerializableData
    {
		public string PIXID = default(string);
		public string ATOK = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class HeartbeatRequest : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class HeartbeatResponse : BaseSerializableData
    {
	}

    /// <summary>
    /// PID and ATokenID, both strings, are written in that order.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetPixID : BaseSerializableData
    {
		public string PID = default(string);
		public string ATokenID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetPixIDResponse : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetDateFromServer : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetDateFromServer_Response : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Get_GameRegionVersion : BaseSerializableData
    {
		public string GC = default(string);
		public string RC = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Get_GameRegionVersionResponse : BaseSerializableData
    {
	}
}
