/*
 * Writes a PixPackage as five length-prefixed strings in the fixed order SID, PPID, PT, PLOH, PLO,
 * and reads them back in that same order. The inbox messages in SocialRequests.cs borrow this
 * worker for every nested package.
 */
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    public class PixPackage_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.PixPackage inData)
        {
            // A null field is written as an empty string, so a reader never sees null: a null PLO
            // comes back as "". An empty string costs one byte, its zero length prefix.
            inBWriter.Write(inData.SID ?? string.Empty);
            inBWriter.Write(inData.PPID ?? string.Empty);
            inBWriter.Write(inData.PT ?? string.Empty);
            inBWriter.Write(inData.PLOH ?? string.Empty);
            inBWriter.Write(inData.PLO ?? string.Empty);
        }

        public override Spring.DataBinding.Data.PixPackage ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.PixPackage outData = new Spring.DataBinding.Data.PixPackage(); // THIS WILL POOL
            outData.SID = inReader.ReadString();
            outData.PPID = inReader.ReadString();
            outData.PT = inReader.ReadString();
            outData.PLOH = inReader.ReadString();
            outData.PLO = inReader.ReadString();
            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// One PixBox message: sender id, package id, type, payload header and payload.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class PixPackage : BaseSerializableData
    {
		public string SID = default(string);
		public string PPID = default(string);
		public string PT = default(string);
		public string PLOH = default(string);
		public string PLO = default(string);
	}
}
