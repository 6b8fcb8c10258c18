/*
 * Converts a request carrying one string and a response carrying a list of PixPackage records to
 * and from binary streams. Each response method takes a PixPackage worker from the shared manager
 * table, writes or reads an Int32 count followed by that many elements, and then hands the worker
 * back through RecycleWorker.
 */
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    public class CheckPixBoxInbox_SerializerWork : BaseSerializerWorker<CheckPixBoxInbox>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, CheckPixBoxInbox inData)
        {
			// A null PID is written as an empty string, so after a round trip the reader yields ""
			// rather than null.
			inBWriter.Write(inData.PID ?? string.Empty);
        }

        public override CheckPixBoxInbox ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            CheckPixBoxInbox outData = new CheckPixBoxInbox();
			// Fields must be read in the same order the writer writes them; ReadString relies on
			// Write's length prefix.
			outData.PID = inReader.ReadString();
			
			return outData;
        }

    }

    public class CheckPixBoxInboxResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.CheckPixBoxInboxResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.CheckPixBoxInboxResponse inData)
        {
            BaseSerializer_ManagerWrapper mGr_PMSG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PMSG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PMSG.GetFreeWorker();
            // This replaces a null list on the caller's own object, so that object is changed and
            // is written with a count of 0.
            if (inData.PMSG == null) inData.PMSG = new List<Spring.DataBinding.Data.PixPackage>();
            // The Int32 count must come before the elements, because the reader reads it first to
            // know how many elements follow.
            inBWriter.Write(inData.PMSG.Count);
            for (int i = 0; i < inData.PMSG.Count; i++)unit_PMSG.WriteInMemory_WithMemory(ref inBWriter,inData.PMSG[i]);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PMSG);

        }

        public override Spring.DataBinding.Data.CheckPixBoxInboxResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.CheckPixBoxInboxResponse outData = new Spring.DataBinding.Data.CheckPixBoxInboxResponse(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_PMSG = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_PMSG = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_PMSG.GetFreeWorker();
            int arrayLengthPMSG = inReader.ReadInt32();
            // This rejects a negative count, or one larger than the bytes left in the stream,
            // before any list is allocated; for example, a count of 1000 with 10 bytes remaining
            // throws EndOfStreamException.
            if (arrayLengthPMSG < 0 || arrayLengthPMSG > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.PMSG = new List<Spring.DataBinding.Data.PixPackage>(arrayLengthPMSG);
            for (int i = 0; i < arrayLengthPMSG; i++)outData.PMSG.Add(unit_PMSG.ReadInMemory_WithMemory(ref inReader));
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_PMSG);

            return outData;
        }
    }

}


namespace Spring.DataBinding.Data
{
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CheckPixBoxInbox : BaseSerializableData
    {
		public string PID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CheckPixBoxInboxResponse : BaseSerializableData
    {
		/// <summary>
		/// The writer treats a null list as empty, and the reader always sets a new list, possibly
		/// empty.
		/// </summary>
		public List<PixPackage> PMSG;
    }

}
