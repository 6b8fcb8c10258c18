/*
 * Converts a set of request and response records to and from a compact binary form using
 * BinaryWriter and BinaryReader, with one worker class per record type. Each worker's read method
 * consumes fields in exactly the order its write method produces them. Strings go out as
 * length-prefixed text, lists as an Int32 count followed by their elements, and records without
 * fields as zero bytes. Nested PixPackage values are not encoded here: the worker borrows a
 * PixPackage worker from the shared manager table, passes each element to it, and hands it back.
 * Readers reject a negative count, or one larger than the bytes left, before building a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    /// <summary>
    /// Wire form is a single string, so the reader below must read exactly one string and nothing
    /// more.
    /// </summary>
    public class GetPixBoxInbox_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetPixBoxInbox>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetPixBoxInbox inData)
        {
            // A null PID is written as the empty string, so it comes back as "" rather than null.
            // For example, null costs one zero byte, while "ab" costs three bytes: a length prefix
            // of 2 followed by the two characters.
            inBWriter.Write(inData.PID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetPixBoxInbox ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetPixBoxInbox outData = new Spring.DataBinding.Data.GetPixBoxInbox(); // THIS WILL POOL
            // Reads the same length-prefixed string that the write method produced; a truncated
            // stream makes ReadString throw instead of returning a partial value.
            outData.PID = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Wire form is an Int32 count followed by that many PixPackage encodings, each produced by the
    /// PixPackage worker.
    /// </summary>
    public class GetPixBoxInboxResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetPixBoxInboxResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetPixBoxInboxResponse inData)
        {
            // The PixPackage worker comes from the shared manager table keyed by type, so this
            // record's encoding of each element always matches what PixPackage's own worker reads
            // back.
            BaseSerializer_ManagerWrapper mGr_PMSG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PMSG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PMSG.GetFreeWorker();
            // Replacing a null list with an empty one changes the caller's object, but it
            // guarantees a count is always written; null and empty both encode as a four-byte zero
            // and read back as an empty list.
            if (inData.PMSG == null) inData.PMSG = new List<Spring.DataBinding.Data.PixPackage>();
            inBWriter.Write(inData.PMSG.Count);
            // Elements are delegated in list order, and the reader appends them in the same order,
            // so element order survives the round trip.
            for (int i = 0; i < inData.PMSG.Count; i++)unit_PMSG.WriteInMemory_WithMemory(ref inBWriter,inData.PMSG[i]);
            // The borrowed worker is handed back once the whole list is written, so one worker
            // serves every element of this list.
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PMSG);

        }

        /// <summary>
        /// Mirrors the write method: it borrows the PixPackage worker, reads the count, checks it,
        /// reads that many packages, and then returns the worker.
        /// </summary>
        public override Spring.DataBinding.Data.GetPixBoxInboxResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetPixBoxInboxResponse outData = new Spring.DataBinding.Data.GetPixBoxInboxResponse(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_PMSG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PMSG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PMSG.GetFreeWorker();
            int arrayLengthPMSG = inReader.ReadInt32();
            // Worked example: with stream Length 20 and Position 10, a count of 5 passes, while 11
            // or -1 throws. Reading BaseStream.Length needs a stream that reports its length, such
            // as a MemoryStream.
            if (arrayLengthPMSG < 0 || arrayLengthPMSG > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            // The capacity comes from the count that has just been checked, so a count larger than
            // the bytes left cannot trigger an oversized allocation here.
            outData.PMSG = new List<Spring.DataBinding.Data.PixPackage>(arrayLengthPMSG);
            // Each call advances the shared reader past one PixPackage, so the next element starts
            // where the previous one ended.
            for (int i = 0; i < arrayLengthPMSG; i++)outData.PMSG.Add(unit_PMSG.ReadInMemory_WithMemory(ref inReader));
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PMSG);

            return outData;
        }
    }

    /// <summary>
    /// Same single-string layout as GetPixBoxInbox; both readers treat a missing PID the same way,
    /// as the empty string.
    /// </summary>
    public class CheckPixBoxOutbox_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.CheckPixBoxOutbox>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.CheckPixBoxOutbox inData)
        {
            inBWriter.Write(inData.PID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.CheckPixBoxOutbox ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.CheckPixBoxOutbox outData = new Spring.DataBinding.Data.CheckPixBoxOutbox(); // THIS WILL POOL
            outData.PID = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Same count-then-packages layout as GetPixBoxInboxResponse, with the same null-to-empty rule
    /// on write and the same count check on read.
    /// </summary>
    public class CheckPixBoxOutboxResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.CheckPixBoxOutboxResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.CheckPixBoxOutboxResponse inData)
        {
            BaseSerializer_ManagerWrapper mGr_PMSG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PMSG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PMSG.GetFreeWorker();
            if (inData.PMSG == null) inData.PMSG = new List<Spring.DataBinding.Data.PixPackage>();
            inBWriter.Write(inData.PMSG.Count);
            for (int i = 0; i < inData.PMSG.Count; i++)unit_PMSG.WriteInMemory_WithMemory(ref inBWriter,inData.PMSG[i]);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PMSG);

        }

        public override Spring.DataBinding.Data.CheckPixBoxOutboxResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.CheckPixBoxOutboxResponse outData = new Spring.DataBinding.Data.CheckPixBoxOutboxResponse(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_PMSG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PMSG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PMSG.GetFreeWorker();
            int arrayLengthPMSG = inReader.ReadInt32();
            if (arrayLengthPMSG < 0 || arrayLengthPMSG > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.PMSG = new List<Spring.DataBinding.Data.PixPackage>(arrayLengthPMSG);
            for (int i = 0; i < arrayLengthPMSG; i++)outData.PMSG.Add(unit_PMSG.ReadInMemory_WithMemory(ref inReader));
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PMSG);

            return outData;
        }
    }

    /// <summary>
    /// Wire form is PID first, then an Int32 count and the packages; the reader depends on this
    /// order, so reordering fields must be done in both methods together.
    /// </summary>
    public class ConfirmPixBoxInbox_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ConfirmPixBoxInbox>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ConfirmPixBoxInbox inData)
        {
            // Written before the list, with the same null-to-empty rule used for single strings
            // elsewhere in this file.
            inBWriter.Write(inData.PID ?? string.Empty);
            BaseSerializer_ManagerWrapper mGr_MSGRec = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_MSGRec = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_MSGRec.GetFreeWorker();
            // A null MSGRec is replaced on the input object, so after writing, the caller sees an
            // empty list instead of null.
            if (inData.MSGRec == null) inData.MSGRec = new List<Spring.DataBinding.Data.PixPackage>();
            inBWriter.Write(inData.MSGRec.Count);
            for (int i = 0; i < inData.MSGRec.Count; i++)unit_MSGRec.WriteInMemory_WithMemory(ref inBWriter,inData.MSGRec[i]);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_MSGRec);

        }

        /// <summary>
        /// Reads PID before touching the list, matching the write order; the count check happens
        /// only after the string has been consumed.
        /// </summary>
        public override Spring.DataBinding.Data.ConfirmPixBoxInbox ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ConfirmPixBoxInbox outData = new Spring.DataBinding.Data.ConfirmPixBoxInbox(); // THIS WILL POOL
            outData.PID = inReader.ReadString();
            BaseSerializer_ManagerWrapper mGr_MSGRec = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_MSGRec = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_MSGRec.GetFreeWorker();
            int arrayLengthMSGRec = inReader.ReadInt32();
            // The bound uses the position after PID has been read, so only the bytes left for the
            // list are counted.
            if (arrayLengthMSGRec < 0 || arrayLengthMSGRec > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.MSGRec = new List<Spring.DataBinding.Data.PixPackage>(arrayLengthMSGRec);
            for (int i = 0; i < arrayLengthMSGRec; i++)outData.MSGRec.Add(unit_MSGRec.ReadInMemory_WithMemory(ref inReader));
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_MSGRec);

            return outData;
        }
    }

    /// <summary>
    /// This record has no fields, so its encoding is empty. Reading it consumes no bytes, and the
    /// next record starts at the same position.
    /// </summary>
    public class ConfirmPixBoxInboxResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ConfirmPixBoxInboxResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ConfirmPixBoxInboxResponse inData)
        {

        }

        /// <summary>
        /// Returns a fresh instance without touching the reader.
        /// </summary>
        public override Spring.DataBinding.Data.ConfirmPixBoxInboxResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ConfirmPixBoxInboxResponse outData = new Spring.DataBinding.Data.ConfirmPixBoxInboxResponse(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// Layout and rules are the same as ConfirmPixBoxInbox: PID, then a counted PixPackage list,
    /// with null list or string written as empty.
    /// </summary>
    public class ConfirmPixBoxOutbox_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ConfirmPixBoxOutbox>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ConfirmPixBoxOutbox inData)
        {
            inBWriter.Write(inData.PID ?? string.Empty);
            BaseSerializer_ManagerWrapper mGr_MSGRec = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_MSGRec = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_MSGRec.GetFreeWorker();
            if (inData.MSGRec == null) inData.MSGRec = new List<Spring.DataBinding.Data.PixPackage>();
            inBWriter.Write(inData.MSGRec.Count);
            for (int i = 0; i < inData.MSGRec.Count; i++)unit_MSGRec.WriteInMemory_WithMemory(ref inBWriter,inData.MSGRec[i]);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_MSGRec);

        }

        public override Spring.DataBinding.Data.ConfirmPixBoxOutbox ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ConfirmPixBoxOutbox outData = new Spring.DataBinding.Data.ConfirmPixBoxOutbox(); // THIS WILL POOL
            outData.PID = inReader.ReadString();
            BaseSerializer_ManagerWrapper mGr_MSGRec = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_MSGRec = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_MSGRec.GetFreeWorker();
            int arrayLengthMSGRec = inReader.ReadInt32();
            if (arrayLengthMSGRec < 0 || arrayLengthMSGRec > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.MSGRec = new List<Spring.DataBinding.Data.PixPackage>(arrayLengthMSGRec);
            for (int i = 0; i < arrayLengthMSGRec; i++)outData.MSGRec.Add(unit_MSGRec.ReadInMemory_WithMemory(ref inReader));
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_MSGRec);

            return outData;
        }
    }

    /// <summary>
    /// Fieldless record: nothing is written and nothing is read.
    /// </summary>
    public class ConfirmPixBoxOutboxResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ConfirmPixBoxOutboxResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ConfirmPixBoxOutboxResponse inData)
        {

        }

        public override Spring.DataBinding.Data.ConfirmPixBoxOutboxResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ConfirmPixBoxOutboxResponse outData = new Spring.DataBinding.Data.ConfirmPixBoxOutboxResponse(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// Wire form is one PixPackage encoding with no count or presence flag, followed by an Int32
    /// count and that many length-prefixed strings.
    /// </summary>
    public class SendPixBoxPackage_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.SendPixBoxPackage>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.SendPixBoxPackage inData)
        {
            BaseSerializer_ManagerWrapper mGr_PPCKG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PPCKG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PPCKG.GetFreeWorker();
            // Because there is no presence marker, a null PPCKG is replaced with a new PixPackage
            // so that the reader always finds a package to decode; after a round trip, null comes
            // back as a default package.
            if (inData.PPCKG == null) inData.PPCKG = new Spring.DataBinding.Data.PixPackage();
            unit_PPCKG.WriteInMemory_WithMemory(ref inBWriter, inData.PPCKG);
            // The package worker is returned before the string list is written, because the
            // strings are written directly and need no worker.
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PPCKG);
            if (inData.RECID == null) inData.RECID = new List<System.String>();
            inBWriter.Write(inData.RECID.Count);
            // Unlike the single string fields, elements get no null fallback, so each must be
            // non-null; BinaryWriter.Write throws on a null string. For example, ["x","yz"]
            // becomes a count of 2, then 1 'x', then 2 'y' 'z'.
            for (int i = 0; i < inData.RECID.Count; i++)inBWriter.Write(inData.RECID[i]);

        }

        public override Spring.DataBinding.Data.SendPixBoxPackage ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.SendPixBoxPackage outData = new Spring.DataBinding.Data.SendPixBoxPackage(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_PPCKG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PPCKG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PPCKG.GetFreeWorker();
            // Exactly one package is read with no count, matching the single write above; that
            // worker call advances the reader to the start of the RECID count.
            outData.PPCKG = unit_PPCKG.ReadInMemory_WithMemory(ref inReader);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PPCKG);
            int arrayLengthRECID = inReader.ReadInt32();
            // Every string takes at least one byte for its length prefix, so a count within the
            // bytes left is a real upper limit on how many strings can follow.
            if (arrayLengthRECID < 0 || arrayLengthRECID > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.RECID = new List<String>(arrayLengthRECID);
            for (int i = 0; i < arrayLengthRECID; i++)outData.RECID.Add(inReader.ReadString());

            return outData;
        }
    }

    /// <summary>
    /// Wire form is two length-prefixed strings, PPID then PLOH, read back in the same order.
    /// </summary>
    public class SendPixBoxPackageResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.SendPixBoxPackageResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.SendPixBoxPackageResponse inData)
        {
            // Both fields map null to the empty string, so neither can come back as null.
            inBWriter.Write(inData.PPID ?? string.Empty);
            inBWriter.Write(inData.PLOH ?? string.Empty);

        }

        public override Spring.DataBinding.Data.SendPixBoxPackageResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.SendPixBoxPackageResponse outData = new Spring.DataBinding.Data.SendPixBoxPackageResponse(); // THIS WILL POOL
            // The order must match the writes above; swapping these two reads would exchange the
            // values without any error.
            outData.PPID = inReader.ReadString();
            outData.PLOH = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Fieldless record: an empty encoding both ways.
    /// </summary>
    public class ProcessPixBoxRequestResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ProcessPixBoxRequestResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ProcessPixBoxRequestResponse inData)
        {

        }

        public override Spring.DataBinding.Data.ProcessPixBoxRequestResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ProcessPixBoxRequestResponse outData = new Spring.DataBinding.Data.ProcessPixBoxRequestResponse(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// Fieldless record: writes nothing, and reads back a new instance without consuming input.
    /// </summary>
    public class ConfirmProcessPixBoxRequestResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ConfirmProcessPixBoxRequestResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ConfirmProcessPixBoxRequestResponse inData)
        {

        }

        public override Spring.DataBinding.Data.ConfirmProcessPixBoxRequestResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ConfirmProcessPixBoxRequestResponse outData = new Spring.DataBinding.Data.ConfirmProcessPixBoxRequestResponse(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// Fieldless record: writes nothing, and reads back a new instance without consuming input.
    /// </summary>
    public class SendPixBoxConvoPackResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.SendPixBoxConvoPackResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.SendPixBoxConvoPackResponse inData)
        {

        }

        public override Spring.DataBinding.Data.SendPixBoxConvoPackResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.SendPixBoxConvoPackResponse outData = new Spring.DataBinding.Data.SendPixBoxConvoPackResponse(); // THIS WILL POOL

            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Android.Runtime.Preserve with AllMembers keeps the linker from stripping these public
    /// fields.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetPixBoxInbox : BaseSerializableData
    {
		/// <summary>
		/// Starts as null; the worker sends null as the empty string, so receivers see "" for an
		/// unset PID.
		/// </summary>
		public string PID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetPixBoxInboxResponse : BaseSerializableData
    {
		/// <summary>
		/// No initializer, so this starts as null until the worker replaces it with an empty list
		/// when writing.
		/// </summary>
		public List<PixPackage> PMSG;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CheckPixBoxOutbox : BaseSerializableData
    {
		public string PID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CheckPixBoxOutboxResponse : BaseSerializableData
    {
		public List<PixPackage> PMSG;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ConfirmPixBoxInbox : BaseSerializableData
    {
		/// <summary>
		/// Written before MSGRec by its worker, so its position in the stream comes first.
		/// </summary>
		public string PID = default(string);
		/// <summary>
		/// Starts as null; writing replaces a null value with an empty list on this instance.
		/// </summary>
		public List<PixPackage> MSGRec;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ConfirmPixBoxInboxResponse : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ConfirmPixBoxOutbox : BaseSerializableData
    {
		public string PID = default(string);
		public List<PixPackage> MSGRec;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ConfirmPixBoxOutboxResponse : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class SendPixBoxPackage : BaseSerializableData
    {
		/// <summary>
		/// Has no null marker on the wire; writing fills a null value with a new PixPackage, so a
		/// reader always gets a non-null package.
		/// </summary>
		public PixPackage PPCKG;
		/// <summary>
		/// Each entry must be non-null when written, because its worker writes the entries without
		/// an empty-string fallback.
		/// </summary>
		public List<string> RECID;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class SendPixBoxPackageResponse : BaseSerializableData
    {
		/// <summary>
		/// Null is sent as the empty string, and so is PLOH below.
		/// </summary>
		public string PPID = default(string);
		public string PLOH = default(string);
	}

    /// <summary>
    /// Carries no fields, so its worker writes and reads zero bytes.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ProcessPixBoxRequestResponse : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ConfirmProcessPixBoxRequestResponse : BaseSerializableData
    {
	}

    /// <summary>
    /// Carries no fields, so its worker writes and reads zero bytes.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class SendPixBoxConvoPackResponse : BaseSerializableData
    {
	}
}
