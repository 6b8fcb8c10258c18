/*
 * Converts the in-app purchase check requests and replies for Google, iOS and Amazon to and from a
 * binary stream, with one worker class for each data class declared further down. A worker's write
 * method puts the fields into a BinaryWriter, and its read method builds a new object by reading
 * the same fields back in the same order. The stream carries no field names or tags, so the two
 * methods must always change together. Strings use BinaryWriter's length-prefixed format, and null
 * is sent as an empty string, so a null field arrives as "".
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using Spring.DataBinding.Shared.IAP;

namespace Spring.DataBinding.Workers
{
    public class IAP_GoogleCheck_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_GoogleCheck>
    {
        /// <summary>
        /// Writes four length-prefixed strings in the order PToken, PID, PName, UID. The reader
        /// below uses exactly this order. Swapping two lines on only one side raises no error; it
        /// silently puts values into the wrong fields.
        /// </summary>
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_GoogleCheck inData)
        {
            inBWriter.Write(inData.PToken ?? string.Empty);
            inBWriter.Write(inData.PID ?? string.Empty);
            inBWriter.Write(inData.PName ?? string.Empty);
            inBWriter.Write(inData.UID ?? string.Empty);

        }

        /// <summary>
        /// Reads the four strings in the order they were written. ReadString throws
        /// EndOfStreamException if the stream ends before all four have been read.
        /// </summary>
        public override Spring.DataBinding.Data.IAP_GoogleCheck ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_GoogleCheck outData = new Spring.DataBinding.Data.IAP_GoogleCheck(); // THIS WILL POOL
            outData.PToken = inReader.ReadString();
            outData.PID = inReader.ReadString();
            outData.PName = inReader.ReadString();
            outData.UID = inReader.ReadString();

            return outData;
        }
    }

    public class IAP_GoogleCheckResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_GoogleCheckResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_GoogleCheckResponse inData)
        {
            // A bool takes one byte on the wire, so this whole reply is a single byte.
            inBWriter.Write(inData.SUCCED);

        }

        public override Spring.DataBinding.Data.IAP_GoogleCheckResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_GoogleCheckResponse outData = new Spring.DataBinding.Data.IAP_GoogleCheckResponse(); // THIS WILL POOL
            outData.SUCCED = inReader.ReadBoolean();

            return outData;
        }
    }

    public class IAP_GoogleCheckV2_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_GoogleCheckV2>
    {
        /// <summary>
        /// The layout is the same four strings as IAP_GoogleCheck, so the bytes of the two messages
        /// look alike; only the choice of worker decides which type they are read as.
        /// </summary>
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_GoogleCheckV2 inData)
        {
            inBWriter.Write(inData.PToken ?? string.Empty);
            inBWriter.Write(inData.PID ?? string.Empty);
            inBWriter.Write(inData.PName ?? string.Empty);
            inBWriter.Write(inData.UID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.IAP_GoogleCheckV2 ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_GoogleCheckV2 outData = new Spring.DataBinding.Data.IAP_GoogleCheckV2(); // THIS WILL POOL
            outData.PToken = inReader.ReadString();
            outData.PID = inReader.ReadString();
            outData.PName = inReader.ReadString();
            outData.UID = inReader.ReadString();

            return outData;
        }
    }

    public class IAP_GoogleCheckResponseV2_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_GoogleCheckResponseV2>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_GoogleCheckResponseV2 inData)
        {
            // The enum goes out as its four-byte int value, following declaration order: FAILED as
            // 0, PURCHASED as 1.
            inBWriter.Write((int)inData.responseCode);

        }

        public override Spring.DataBinding.Data.IAP_GoogleCheckResponseV2 ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_GoogleCheckResponseV2 outData = new Spring.DataBinding.Data.IAP_GoogleCheckResponseV2(); // THIS WILL POOL
            // The int is cast back without a range check. A 1 becomes PURCHASED and a 0 becomes
            // FAILED. Any other value, such as 5, yields an IAP_ResponseResult that equals neither
            // declared member.
            outData.responseCode = (IAP_ResponseResult)inReader.ReadInt32();

            return outData;
        }
    }

    public class IAP_IOSCheck_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_IOSCheck>
    {
        /// <summary>
        /// Writes no bytes. The matching reader consumes nothing and returns a new default
        /// instance, so this message adds nothing to the stream in either direction.
        /// </summary>
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_IOSCheck inData)
        {

        }

        public override Spring.DataBinding.Data.IAP_IOSCheck ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_IOSCheck outData = new Spring.DataBinding.Data.IAP_IOSCheck(); // THIS WILL POOL

            return outData;
        }
    }

    public class IAP_IOSCheckResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_IOSCheckResponse>
    {
        /// <summary>
        /// Zero bytes each way, as with IAP_IOSCheck.
        /// </summary>
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_IOSCheckResponse inData)
        {

        }

        public override Spring.DataBinding.Data.IAP_IOSCheckResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_IOSCheckResponse outData = new Spring.DataBinding.Data.IAP_IOSCheckResponse(); // THIS WILL POOL

            return outData;
        }
    }

    public class IAP_IOSCheckResponseV2_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_IOSCheckResponseV2>
    {
        /// <summary>
        /// Also zero bytes each way.
        /// </summary>
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_IOSCheckResponseV2 inData)
        {

        }

        public override Spring.DataBinding.Data.IAP_IOSCheckResponseV2 ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_IOSCheckResponseV2 outData = new Spring.DataBinding.Data.IAP_IOSCheckResponseV2(); // THIS WILL POOL

            return outData;
        }
    }

    public class IAP_AmazonCheck_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_AmazonCheck>
    {
        /// <summary>
        /// Amazon layout: PKG, PID, UID and RID as length-prefixed strings, read back below in the
        /// same order.
        /// </summary>
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_AmazonCheck inData)
        {
            inBWriter.Write(inData.PKG ?? string.Empty);
            inBWriter.Write(inData.PID ?? string.Empty);
            inBWriter.Write(inData.UID ?? string.Empty);
            inBWriter.Write(inData.RID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.IAP_AmazonCheck ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_AmazonCheck outData = new Spring.DataBinding.Data.IAP_AmazonCheck(); // THIS WILL POOL
            outData.PKG = inReader.ReadString();
            outData.PID = inReader.ReadString();
            outData.UID = inReader.ReadString();
            outData.RID = inReader.ReadString();

            return outData;
        }
    }

    public class IAP_AmazonCheckResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.IAP_AmazonCheckResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.IAP_AmazonCheckResponse inData)
        {
            // One byte for the flag.
            inBWriter.Write(inData.S);

        }

        public override Spring.DataBinding.Data.IAP_AmazonCheckResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.IAP_AmazonCheckResponse outData = new Spring.DataBinding.Data.IAP_AmazonCheckResponse(); // THIS WILL POOL
            outData.S = inReader.ReadBoolean();

            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// A Google Play purchase to validate on the server. Reply: IAP_GoogleCheckResponse.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_GoogleCheck : BaseSerializableData
    {
		/// <summary>
		/// All four string fields default to null and are sent as empty strings when left unset.
		/// </summary>
		public string PToken = default(string);
		public string PID = default(string);
		public string PName = default(string);
		public string UID = default(string);
	}

    /// <summary>
    /// Preserve with AllMembers keeps the Xamarin.Android linker from removing these fields, which
    /// the workers read and assign by direct field access.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_GoogleCheckResponse : BaseSerializableData
    {
		/// <summary>
		/// Defaults to false, so a reply object whose flag was never set is written as a false
		/// byte.
		/// </summary>
		public bool SUCCED;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_GoogleCheckV2 : BaseSerializableData
    {
		public string PToken = default(string);
		public string PID = default(string);
		public string PName = default(string);
		public string UID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_GoogleCheckResponseV2 : BaseSerializableData
    {
		public IAP_ResponseResult responseCode;
	}

    /// <summary>
    /// Has no fields, which matches its worker writing and reading nothing.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_IOSCheck : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_IOSCheckResponse : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_IOSCheckResponseV2 : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_AmazonCheck : BaseSerializableData
    {
		public string PKG = default(string);
		public string PID = default(string);
		public string UID = default(string);
		public string RID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class IAP_AmazonCheckResponse : BaseSerializableData
    {
		public bool S;
	}
}


namespace Spring.DataBinding.Shared.IAP
{
    /// <summary>
    /// The server's verdict on a purchase (IAP_GoogleCheckResponseV2.responseCode). FAILED is the
    /// default, so a reply that sets nothing grants nothing.
    /// </summary>
    public enum IAP_ResponseResult
    {
        /// <summary>
        /// FAILED is 0 and PURCHASED is 1 on the wire, so reordering these members changes how a
        /// received int is interpreted.
        /// </summary>
        FAILED,
        PURCHASED
    }
}
