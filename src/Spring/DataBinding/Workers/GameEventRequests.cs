using System;
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    /// <summary>
    /// Two 4-byte ints, P then PVER, so 8 bytes in all. Swapping them would still read without
    /// error but would mix up the values.
    /// </summary>
    public class Get_GameEventGetAllEventsIDsFromVersion_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion inData)
        {
            inBWriter.Write(inData.P);
            inBWriter.Write(inData.PVER);

        }

        public override Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion outData = new Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion(); // THIS WILL POOL
            outData.P = inReader.ReadInt32();
            outData.PVER = inReader.ReadInt32();

            return outData;
        }
    }

    /// <summary>
    /// Layout is LATESTVER, then the IDS count, then each id as a length-prefixed string.
    /// </summary>
    public class GameEvents_GetGameEventIDsFromCurrentVersion_Response_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response inData)
        {
            inBWriter.Write(inData.LATESTVER);
            // A null IDS is swapped for an empty array on inData and sent as count 0, so the
            // reader always builds a non-null array.
            if (inData.IDS == null) inData.IDS = new System.String[0];
            inBWriter.Write(inData.IDS.Length);
            for (int i = 0; i < inData.IDS.Length; i++)inBWriter.Write(inData.IDS[i]);

        }

        public override Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response outData = new Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response(); // THIS WILL POOL
            outData.LATESTVER = inReader.ReadInt32();
            int arrayLengthIDS = inReader.ReadInt32();
            // Each id needs at least one prefix byte, so the count can never exceed the remaining
            // bytes. This rejects negative or huge counts before new String[] allocates.
            if (arrayLengthIDS < 0 || arrayLengthIDS > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.IDS = new String[arrayLengthIDS];
            for (int i = 0; i < arrayLengthIDS; i++)outData.IDS[i] = inReader.ReadString();

            return outData;
        }
    }

    public class Get_GameEventGetEventMetaFromEventID_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID inData)
        {
            // BinaryWriter.Write(string) throws on null, hence the empty fallback. A null ID
            // therefore arrives as an empty string, never as null.
            inBWriter.Write(inData.ID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID outData = new Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID(); // THIS WILL POOL
            outData.ID = inReader.ReadString();

            return outData;
        }
    }

    public class Get_GameEventGetEventMetaFromEventID_Response_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response inData)
        {
            // A null SEME is sent as count 0 and read back as an empty array.
            if (inData.SEME == null) inData.SEME = new System.String[0];
            inBWriter.Write(inData.SEME.Length);
            for (int i = 0; i < inData.SEME.Length; i++)inBWriter.Write(inData.SEME[i]);

        }

        public override Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response outData = new Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response(); // THIS WILL POOL
            int arrayLengthSEME = inReader.ReadInt32();
            // Same bound as the other string arrays: one prefix byte per element at minimum.
            if (arrayLengthSEME < 0 || arrayLengthSEME > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.SEME = new String[arrayLengthSEME];
            for (int i = 0; i < arrayLengthSEME; i++)outData.SEME[i] = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Three strings, then SCORE as a 4-byte int. The strings are variable length, so SCORE has no
    /// fixed offset and is only found by reading the three strings first.
    /// </summary>
    public class Set_GameEventSubmitEventRequest_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Set_GameEventSubmitEventRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Set_GameEventSubmitEventRequest inData)
        {
            // After a round trip EID, ID and CID are never null; a null sent is received as an
            // empty string.
            inBWriter.Write(inData.EID ?? string.Empty);
            inBWriter.Write(inData.ID ?? string.Empty);
            inBWriter.Write(inData.CID ?? string.Empty);
            inBWriter.Write(inData.SCORE);

        }

        public override Spring.DataBinding.Data.Set_GameEventSubmitEventRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Set_GameEventSubmitEventRequest outData = new Spring.DataBinding.Data.Set_GameEventSubmitEventRequest(); // THIS WILL POOL
            outData.EID = inReader.ReadString();
            outData.ID = inReader.ReadString();
            outData.CID = inReader.ReadString();
            outData.SCORE = inReader.ReadInt32();

            return outData;
        }
    }

    public class Set_GameEventSubmitEventRequest_Response_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response inData)
        {
            // A bool takes one byte, and ReadBoolean treats any non-zero byte as true.
            inBWriter.Write(inData.Updated);

        }

        public override Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response outData = new Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response(); // THIS WILL POOL
            outData.Updated = inReader.ReadBoolean();

            return outData;
        }
    }

    public class Set_GameEventCollectReward_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Set_GameEventCollectReward>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Set_GameEventCollectReward inData)
        {
            inBWriter.Write(inData.EID ?? string.Empty);
            inBWriter.Write(inData.ID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.Set_GameEventCollectReward ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Set_GameEventCollectReward outData = new Spring.DataBinding.Data.Set_GameEventCollectReward(); // THIS WILL POOL
            outData.EID = inReader.ReadString();
            outData.ID = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// No fields, so both methods are empty and the payload is zero bytes. A new field needs a
    /// write step and a read step at the same position.
    /// </summary>
    public class Set_GameEventCollectReward_Return_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Set_GameEventCollectReward_Return>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Set_GameEventCollectReward_Return inData)
        {

        }

        public override Spring.DataBinding.Data.Set_GameEventCollectReward_Return ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Set_GameEventCollectReward_Return outData = new Spring.DataBinding.Data.Set_GameEventCollectReward_Return(); // THIS WILL POOL

            return outData;
        }
    }

    public class Set_GameEventParticipationRequest_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Set_GameEventParticipationRequest>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Set_GameEventParticipationRequest inData)
        {
            inBWriter.Write(inData.EID ?? string.Empty);
            inBWriter.Write(inData.ID ?? string.Empty);

        }

        public override Spring.DataBinding.Data.Set_GameEventParticipationRequest ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Set_GameEventParticipationRequest outData = new Spring.DataBinding.Data.Set_GameEventParticipationRequest(); // THIS WILL POOL
            outData.EID = inReader.ReadString();
            outData.ID = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Zero-byte payload, like Set_GameEventCollectReward_Return.
    /// </summary>
    public class Set_GameEventParticipationRequest_Return_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Set_GameEventParticipationRequest_Return>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Set_GameEventParticipationRequest_Return inData)
        {

        }

        public override Spring.DataBinding.Data.Set_GameEventParticipationRequest_Return ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Set_GameEventParticipationRequest_Return outData = new Spring.DataBinding.Data.Set_GameEventParticipationRequest_Return(); // THIS WILL POOL

            return outData;
        }
    }

    /// <summary>
    /// Order is EventID, ID, the IDSTOGET count and items, ISCLAN, START, NOENT, LTYPE. ISCLAN is
    /// one byte between the array and the ints, so moving it shifts all three ints.
    /// </summary>
    public class Get_GameEventLeaderBoard_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Get_GameEventLeaderBoard>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Get_GameEventLeaderBoard inData)
        {
            inBWriter.Write(inData.EventID ?? string.Empty);
            inBWriter.Write(inData.ID ?? string.Empty);
            // IDSTOGET starts as an empty array, so this guard only matters when a caller has set
            // it to null.
            if (inData.IDSTOGET == null) inData.IDSTOGET = new System.String[0];
            inBWriter.Write(inData.IDSTOGET.Length);
            for (int i = 0; i < inData.IDSTOGET.Length; i++)inBWriter.Write(inData.IDSTOGET[i]);
            inBWriter.Write(inData.ISCLAN);
            inBWriter.Write(inData.START);
            inBWriter.Write(inData.NOENT);
            inBWriter.Write(inData.LTYPE);

        }

        public override Spring.DataBinding.Data.Get_GameEventLeaderBoard ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Get_GameEventLeaderBoard outData = new Spring.DataBinding.Data.Get_GameEventLeaderBoard(); // THIS WILL POOL
            outData.EventID = inReader.ReadString();
            outData.ID = inReader.ReadString();
            int arrayLengthIDSTOGET = inReader.ReadInt32();
            // The count is checked against the bytes left before the array is allocated; a
            // negative count throws EndOfStreamException.
            if (arrayLengthIDSTOGET < 0 || arrayLengthIDSTOGET > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.IDSTOGET = new String[arrayLengthIDSTOGET];
            for (int i = 0; i < arrayLengthIDSTOGET; i++)outData.IDSTOGET[i] = inReader.ReadString();
            // These fixed-size fields follow the variable-length array, so the array must be fully
            // read first.
            outData.ISCLAN = inReader.ReadBoolean();
            outData.START = inReader.ReadInt32();
            outData.NOENT = inReader.ReadInt32();
            outData.LTYPE = inReader.ReadInt32();

            return outData;
        }
    }

    /// <summary>
    /// Entries are written back to back by the LBE_Packet worker with no per-entry length. This
    /// message's layout therefore follows LBE_Packet_SerializerWork's field order.
    /// </summary>
    public class Get_GameEventLeaderBoard_Response_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.Get_GameEventLeaderBoard_Response>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.Get_GameEventLeaderBoard_Response inData)
        {
            // One worker is borrowed from the shared pool, reused for every entry and handed back
            // with RecycleWorker. It is fetched even when LBES is empty.
            BaseSerializer_ManagerWrapper mGr_LBES = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.LBE_Packet)];
            BaseSerializerWorker<Spring.DataBinding.Data.LBE_Packet> unit_LBES = (BaseSerializerWorker<Spring.DataBinding.Data.LBE_Packet>)mGr_LBES.GetFreeWorker();
            // A null LBES goes out as count 0 and comes back as an empty array.
            if (inData.LBES == null) inData.LBES = new Spring.DataBinding.Data.LBE_Packet[0];
            inBWriter.Write(inData.LBES.Length);
            for (int i = 0; i < inData.LBES.Length; i++)unit_LBES.WriteInMemory_WithMemory(ref inBWriter,inData.LBES[i]);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.LBE_Packet>(unit_LBES);

        }

        public override Spring.DataBinding.Data.Get_GameEventLeaderBoard_Response ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.Get_GameEventLeaderBoard_Response outData = new Spring.DataBinding.Data.Get_GameEventLeaderBoard_Response(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_LBES = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.LBE_Packet)];
            BaseSerializerWorker<Spring.DataBinding.Data.LBE_Packet> unit_LBES = (BaseSerializerWorker<Spring.DataBinding.Data.LBE_Packet>)mGr_LBES.GetFreeWorker();
            int arrayLengthLBES = inReader.ReadInt32();
            // One entry needs at least 10 bytes: two empty strings at 1 byte each plus two 4-byte
            // ints. So this bound is loose. With 20 bytes left, a count of 20 passes here, and the
            // shortfall surfaces later as EndOfStreamException from the reader.
            if (arrayLengthLBES < 0 || arrayLengthLBES > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.LBES = new Spring.DataBinding.Data.LBE_Packet[arrayLengthLBES];
            for (int i = 0; i < arrayLengthLBES; i++)outData.LBES[i] = unit_LBES.ReadInMemory_WithMemory(ref inReader);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.LBE_Packet>(unit_LBES);

            return outData;
        }
    }

    /// <summary>
    /// ID, Rank, Score, Name, at least 10 bytes per entry. The leaderboard response depends on this
    /// order.
    /// </summary>
    public class LBE_Packet_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.LBE_Packet>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.LBE_Packet inData)
        {
            // Null ID or Name is sent as an empty string and read back as one.
            inBWriter.Write(inData.ID ?? string.Empty);
            inBWriter.Write(inData.Rank);
            inBWriter.Write(inData.Score);
            inBWriter.Write(inData.Name ?? string.Empty);

        }

        public override Spring.DataBinding.Data.LBE_Packet ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.LBE_Packet outData = new Spring.DataBinding.Data.LBE_Packet(); // THIS WILL POOL
            outData.ID = inReader.ReadString();
            outData.Rank = inReader.ReadInt32();
            outData.Score = inReader.ReadInt32();
            outData.Name = inReader.ReadString();

            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Asks for the ids of the events newer than PVER on platform P.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Get_GameEventGetAllEventsIDsFromVersion : BaseSerializableData
    {
		public int P;
		public int PVER;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GameEvents_GetGameEventIDsFromCurrentVersion_Response : BaseSerializableData
    {
		public int LATESTVER;
		public string[] IDS;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Get_GameEventGetEventMetaFromEventID : BaseSerializableData
    {
		public string ID = default(string);
	}

    /// <summary>
    /// SEME: the event's key/value strings, read by EventBase.GetEventBaseFromStringArr.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Get_GameEventGetEventMetaFromEventID_Response : BaseSerializableData
    {
		public string[] SEME;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Set_GameEventSubmitEventRequest : BaseSerializableData
    {
		public string EID = default(string);
		public string ID = default(string);
		public string CID = default(string);
		public int SCORE;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Set_GameEventSubmitEventRequest_Response : BaseSerializableData
    {
		public bool Updated;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Set_GameEventCollectReward : BaseSerializableData
    {
		public string EID = default(string);
		public string ID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Set_GameEventCollectReward_Return : BaseSerializableData
    {
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Set_GameEventParticipationRequest : BaseSerializableData
    {
		public string EID = default(string);
		public string ID = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Set_GameEventParticipationRequest_Return : BaseSerializableData
    {
	}

    /// <summary>
    /// IDSTOGET starts empty: DoGetScoreRequests sets it only when it asks for more than one id.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Get_GameEventLeaderBoard : BaseSerializableData
    {
		public string EventID = default(string);
		public string ID = default(string);
		public string[] IDSTOGET = new string[0];
		public bool ISCLAN;
		public int START;
		public int NOENT;
		public int LTYPE;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class Get_GameEventLeaderBoard_Response : BaseSerializableData
    {
		public LBE_Packet[] LBES;
	}

    /// <summary>
    /// One leaderboard entry of an event.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class LBE_Packet : BaseSerializableData
    {
		public string ID = default(string);
		public int Rank;
		public int Score;
		public string Name = default(string);
	}
}
