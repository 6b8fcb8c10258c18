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
			// PID must be set first: it defaults to null and BinaryWriter.Write(string) throws on
			// null.
			inBWriter.Write(inData.PID);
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
		public List<PixPackage> PMSG;
    }

}
