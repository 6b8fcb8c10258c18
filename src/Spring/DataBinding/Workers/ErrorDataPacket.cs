using System;
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    /// <summary>
    /// Field order in the writer and the reader must match one for one. The stream carries no names
    /// or tags, only values in sequence.
    /// </summary>
    public class ErrorDataPacket_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ErrorDataPacket>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ErrorDataPacket inData)
        {
            // A null list is replaced on the passed object itself and goes out as count 0. It
            // reads back as an empty list, not null.
            if (inData.MsgHeadStacks == null) inData.MsgHeadStacks = new List<System.String>();
            inBWriter.Write(inData.MsgHeadStacks.Count);
            for (int i = 0; i < inData.MsgHeadStacks.Count; i++)inBWriter.Write(inData.MsgHeadStacks[i]);
            if (inData.MsgBodyStacks == null) inData.MsgBodyStacks = new List<System.String>();
            inBWriter.Write(inData.MsgBodyStacks.Count);
            for (int i = 0; i < inData.MsgBodyStacks.Count; i++)inBWriter.Write(inData.MsgBodyStacks[i]);
            inBWriter.Write(inData.ErrorPayload);

        }

        public override Spring.DataBinding.Data.ErrorDataPacket ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ErrorDataPacket outData = new Spring.DataBinding.Data.ErrorDataPacket(); // THIS WILL POOL
            int arrayLengthMsgHeadStacks = inReader.ReadInt32();
            // Every string costs at least its one-byte length prefix, so a count above the bytes
            // left cannot be real. For example, 3 bytes left and a count of 4 throws before any
            // list is allocated. The stream must support Length and Position.
            if (arrayLengthMsgHeadStacks < 0 || arrayLengthMsgHeadStacks > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.MsgHeadStacks = new List<String>(arrayLengthMsgHeadStacks);
            for (int i = 0; i < arrayLengthMsgHeadStacks; i++)outData.MsgHeadStacks.Add(inReader.ReadString());
            int arrayLengthMsgBodyStacks = inReader.ReadInt32();
            if (arrayLengthMsgBodyStacks < 0 || arrayLengthMsgBodyStacks > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.MsgBodyStacks = new List<String>(arrayLengthMsgBodyStacks);
            for (int i = 0; i < arrayLengthMsgBodyStacks; i++)outData.MsgBodyStacks.Add(inReader.ReadString());
            outData.ErrorPayload = inReader.ReadByte();

            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// An error reply: heads name the errors (CommsError, LoginError...), bodies carry their
    /// details, in pairs.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ErrorDataPacket : BaseSerializableData
    {
		public List<string> MsgHeadStacks = new List<string>();
		public List<string> MsgBodyStacks = new List<string>();
		public byte ErrorPayload;
	}
}
