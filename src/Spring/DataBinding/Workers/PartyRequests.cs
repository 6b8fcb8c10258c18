/*
 * Converts the party messages (create, get, join, exit, find by id, kick, role update, rename and
 * list) and their replies to and from a binary stream, with one worker for each data class
 * declared below. Each write method emits the fields in a fixed order, and the matching read
 * method reads them back in that order into a new object. Ints take four bytes and bools one.
 * Lists go out as a four-byte count followed by the elements. On read, each count is checked
 * against the bytes left in the stream before the list is allocated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    public class CreateParty_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.CreateParty>
    {
        /// <summary>
        /// Writes t as four bytes, then n and p as length-prefixed strings. With t = 2, n = "ab"
        /// and p = null, this is 4 + (1 + 2) + (1 + 0) = 8 bytes, and p comes back as "" on read.
        /// </summary>
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.CreateParty inData)
        {
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.n ?? string.Empty);
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.CreateParty ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.CreateParty outData = new Spring.DataBinding.Data.CreateParty(); // THIS WILL POOL
            // Reading t first matches the writer. If a string were read first, the int's first
            // byte would be taken as a string length, and every later field would be misaligned.
            outData.t = inReader.ReadInt32();
            outData.n = inReader.ReadString();
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    public class CreatePartyResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.CreatePartyResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.CreatePartyResponse inData)
        {
            // Writes one byte for s, then c and n as strings.
            inBWriter.Write(inData.s);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.n ?? string.Empty);

        }

        public override Spring.DataBinding.Data.CreatePartyResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.CreatePartyResponse outData = new Spring.DataBinding.Data.CreatePartyResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();
            outData.c = inReader.ReadString();
            outData.n = inReader.ReadString();

            return outData;
        }
    }

    public class GetParty_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetParty>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetParty inData)
        {
            // Writes the same leading t as the other requests in this file, followed by p only.
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetParty ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetParty outData = new Spring.DataBinding.Data.GetParty(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    public class GetPartyResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetPartyResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetPartyResponse inData)
        {
            inBWriter.Write(inData.f);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.n ?? string.Empty);
            // A null list is replaced on inData itself before writing. The caller's object
            // therefore holds an empty list afterwards, and the reader gets an empty list rather
            // than null.
            if (inData.mp == null) inData.mp = new List<System.String>();
            // The count goes first so the reader knows how many elements follow. For mp = ["x",
            // "yz"], this writes 2, then "x" and "yz", each with its own length prefix.
            inBWriter.Write(inData.mp.Count);
            // Elements are written as they are, without the empty-string substitution used for
            // single fields. BinaryWriter.Write throws ArgumentNullException for a null string
            // element.
            for (int i = 0; i < inData.mp.Count; i++)inBWriter.Write(inData.mp[i]);
            // mr is written after mp with its own count. Nothing here keeps the two lists the same
            // length, even though they are matched by index.
            if (inData.mr == null) inData.mr = new List<System.Int32>();
            inBWriter.Write(inData.mr.Count);
            for (int i = 0; i < inData.mr.Count; i++)inBWriter.Write(inData.mr[i]);

        }

        public override Spring.DataBinding.Data.GetPartyResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetPartyResponse outData = new Spring.DataBinding.Data.GetPartyResponse(); // THIS WILL POOL
            outData.f = inReader.ReadBoolean();
            outData.c = inReader.ReadString();
            outData.n = inReader.ReadString();
            // The count is read right after n, so any change to the fields before it in the writer
            // must be mirrored here.
            int arrayLengthmp = inReader.ReadInt32();
            // Each element needs at least one byte, so a count that is negative or larger than the
            // bytes left after it cannot be satisfied. Such a count throws EndOfStreamException
            // before any capacity is allocated. For example, with 10 bytes remaining, a count of
            // 12 throws while a count of 10 passes. BaseStream must report Length and Position for
            // this check.
            if (arrayLengthmp < 0 || arrayLengthmp > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            // Capacity comes from the checked count, so the adds below never have to grow the
            // list.
            outData.mp = new List<String>(arrayLengthmp);
            for (int i = 0; i < arrayLengthmp; i++)outData.mp.Add(inReader.ReadString());
            int arrayLengthmr = inReader.ReadInt32();
            // Each int element takes four bytes, so a count that passes this byte check can still
            // reach the end of the stream. In that case ReadInt32 throws EndOfStreamException
            // partway through the loop.
            if (arrayLengthmr < 0 || arrayLengthmr > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.mr = new List<Int32>(arrayLengthmr);
            for (int i = 0; i < arrayLengthmr; i++)outData.mr.Add(inReader.ReadInt32());

            return outData;
        }
    }

    public class JoinParty_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.JoinParty>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.JoinParty inData)
        {
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.JoinParty ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.JoinParty outData = new Spring.DataBinding.Data.JoinParty(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.c = inReader.ReadString();
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    public class JoinPartyResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.JoinPartyResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.JoinPartyResponse inData)
        {
            // Same layout as GetPartyResponse, except that the first byte is s. The list handling,
            // including replacing null lists on inData, is identical.
            inBWriter.Write(inData.s);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.n ?? string.Empty);
            if (inData.mp == null) inData.mp = new List<System.String>();
            inBWriter.Write(inData.mp.Count);
            for (int i = 0; i < inData.mp.Count; i++)inBWriter.Write(inData.mp[i]);
            if (inData.mr == null) inData.mr = new List<System.Int32>();
            inBWriter.Write(inData.mr.Count);
            for (int i = 0; i < inData.mr.Count; i++)inBWriter.Write(inData.mr[i]);

        }

        public override Spring.DataBinding.Data.JoinPartyResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.JoinPartyResponse outData = new Spring.DataBinding.Data.JoinPartyResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();
            outData.c = inReader.ReadString();
            outData.n = inReader.ReadString();
            int arrayLengthmp = inReader.ReadInt32();
            // Same count check as in GetPartyResponse, measured against the bytes left after the
            // count.
            if (arrayLengthmp < 0 || arrayLengthmp > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.mp = new List<String>(arrayLengthmp);
            for (int i = 0; i < arrayLengthmp; i++)outData.mp.Add(inReader.ReadString());
            int arrayLengthmr = inReader.ReadInt32();
            if (arrayLengthmr < 0 || arrayLengthmr > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.mr = new List<Int32>(arrayLengthmr);
            for (int i = 0; i < arrayLengthmr; i++)outData.mr.Add(inReader.ReadInt32());

            return outData;
        }
    }

    public class ExitParty_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ExitParty>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ExitParty inData)
        {
            // Written as t, c, p, which is the same layout as JoinParty.
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.ExitParty ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ExitParty outData = new Spring.DataBinding.Data.ExitParty(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.c = inReader.ReadString();
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    public class ExitPartyResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ExitPartyResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ExitPartyResponse inData)
        {
            // A single byte.
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.ExitPartyResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ExitPartyResponse outData = new Spring.DataBinding.Data.ExitPartyResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    public class FindPartyById_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.FindPartyById>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.FindPartyById inData)
        {
            // Writes t, then p and u.
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.p ?? string.Empty);
            inBWriter.Write(inData.u ?? string.Empty);

        }

        public override Spring.DataBinding.Data.FindPartyById ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.FindPartyById outData = new Spring.DataBinding.Data.FindPartyById(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.p = inReader.ReadString();
            outData.u = inReader.ReadString();

            return outData;
        }
    }

    public class FindPartyByIdResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.FindPartyByIdResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.FindPartyByIdResponse inData)
        {
            // f and e are one byte each and i is four. With empty c and n, this reply is 1 + 1 + 1
            // + 4 + 1 = 8 bytes.
            inBWriter.Write(inData.f);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.n ?? string.Empty);
            inBWriter.Write(inData.i);
            inBWriter.Write(inData.e);

        }

        public override Spring.DataBinding.Data.FindPartyByIdResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.FindPartyByIdResponse outData = new Spring.DataBinding.Data.FindPartyByIdResponse(); // THIS WILL POOL
            outData.f = inReader.ReadBoolean();
            outData.c = inReader.ReadString();
            outData.n = inReader.ReadString();
            outData.i = inReader.ReadInt32();
            // e is read last, matching its position in the writer.
            outData.e = inReader.ReadBoolean();

            return outData;
        }
    }

    public class KickUserFromParty_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.KickUserFromParty>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.KickUserFromParty inData)
        {
            // Written as t, c, p, m, and the reader below uses the same sequence.
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.p ?? string.Empty);
            inBWriter.Write(inData.m ?? string.Empty);

        }

        public override Spring.DataBinding.Data.KickUserFromParty ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.KickUserFromParty outData = new Spring.DataBinding.Data.KickUserFromParty(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.c = inReader.ReadString();
            outData.p = inReader.ReadString();
            outData.m = inReader.ReadString();

            return outData;
        }
    }

    public class KickUserFromPartyResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.KickUserFromPartyResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.KickUserFromPartyResponse inData)
        {
            // A single byte.
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.KickUserFromPartyResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.KickUserFromPartyResponse outData = new Spring.DataBinding.Data.KickUserFromPartyResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    public class UpdateUserRole_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.UpdateUserRole>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.UpdateUserRole inData)
        {
            // Here m comes before p, the reverse of KickUserFromParty where p precedes m. The int
            // r closes the message.
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.m ?? string.Empty);
            inBWriter.Write(inData.p ?? string.Empty);
            inBWriter.Write(inData.r);

        }

        public override Spring.DataBinding.Data.UpdateUserRole ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.UpdateUserRole outData = new Spring.DataBinding.Data.UpdateUserRole(); // THIS WILL POOL
            // The order t, c, m, p, r must mirror the writer. Because m and p are both strings,
            // swapping them gives no read error, only exchanged values.
            outData.t = inReader.ReadInt32();
            outData.c = inReader.ReadString();
            outData.m = inReader.ReadString();
            outData.p = inReader.ReadString();
            outData.r = inReader.ReadInt32();

            return outData;
        }
    }

    public class UpdateUserRoleResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.UpdateUserRoleResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.UpdateUserRoleResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.UpdateUserRoleResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.UpdateUserRoleResponse outData = new Spring.DataBinding.Data.UpdateUserRoleResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    public class ChangePartyName_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ChangePartyName>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ChangePartyName inData)
        {
            inBWriter.Write(inData.t);
            // Here n comes before c, unlike the party replies, which write c and then n.
            inBWriter.Write(inData.n ?? string.Empty);
            inBWriter.Write(inData.c ?? string.Empty);
            inBWriter.Write(inData.m ?? string.Empty);

        }

        public override Spring.DataBinding.Data.ChangePartyName ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ChangePartyName outData = new Spring.DataBinding.Data.ChangePartyName(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.n = inReader.ReadString();
            outData.c = inReader.ReadString();
            outData.m = inReader.ReadString();

            return outData;
        }
    }

    public class ChangePartyNameResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.ChangePartyNameResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.ChangePartyNameResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.ChangePartyNameResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.ChangePartyNameResponse outData = new Spring.DataBinding.Data.ChangePartyNameResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    public class GetListOfParties_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetListOfParties>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetListOfParties inData)
        {
            // A single four-byte int.
            inBWriter.Write(inData.n);

        }

        public override Spring.DataBinding.Data.GetListOfParties ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetListOfParties outData = new Spring.DataBinding.Data.GetListOfParties(); // THIS WILL POOL
            outData.n = inReader.ReadInt32();

            return outData;
        }
    }

    public class GetListOfPartiesResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetListOfPartiesResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetListOfPartiesResponse inData)
        {
            // Writes four lists in the order c, n, l, m, each as a count followed by its elements,
            // with null lists replaced by empty ones on inData. Counts are written separately, so
            // lists of unequal length are sent as they are.
            if (inData.c == null) inData.c = new List<System.String>();
            inBWriter.Write(inData.c.Count);
            for (int i = 0; i < inData.c.Count; i++)inBWriter.Write(inData.c[i]);
            if (inData.n == null) inData.n = new List<System.String>();
            inBWriter.Write(inData.n.Count);
            for (int i = 0; i < inData.n.Count; i++)inBWriter.Write(inData.n[i]);
            if (inData.l == null) inData.l = new List<System.String>();
            inBWriter.Write(inData.l.Count);
            for (int i = 0; i < inData.l.Count; i++)inBWriter.Write(inData.l[i]);
            if (inData.m == null) inData.m = new List<System.Int32>();
            inBWriter.Write(inData.m.Count);
            // The elements of m are four-byte ints, while the other three lists hold strings.
            for (int i = 0; i < inData.m.Count; i++)inBWriter.Write(inData.m[i]);

        }

        public override Spring.DataBinding.Data.GetListOfPartiesResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetListOfPartiesResponse outData = new Spring.DataBinding.Data.GetListOfPartiesResponse(); // THIS WILL POOL
            // Each count is checked against the bytes left at that point, so the check for a later
            // list accounts for what earlier lists consumed. For example, 40 bytes are left after
            // c's count; its 3 strings use 9 bytes; n's count then takes 4, and n's count is
            // compared with the remaining 27.
            int arrayLengthc = inReader.ReadInt32();
            if (arrayLengthc < 0 || arrayLengthc > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.c = new List<String>(arrayLengthc);
            for (int i = 0; i < arrayLengthc; i++)outData.c.Add(inReader.ReadString());
            int arrayLengthn = inReader.ReadInt32();
            if (arrayLengthn < 0 || arrayLengthn > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.n = new List<String>(arrayLengthn);
            for (int i = 0; i < arrayLengthn; i++)outData.n.Add(inReader.ReadString());
            int arrayLengthl = inReader.ReadInt32();
            if (arrayLengthl < 0 || arrayLengthl > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.l = new List<String>(arrayLengthl);
            for (int i = 0; i < arrayLengthl; i++)outData.l.Add(inReader.ReadString());
            int arrayLengthm = inReader.ReadInt32();
            if (arrayLengthm < 0 || arrayLengthm > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.m = new List<Int32>(arrayLengthm);
            // Reading stops after m, and any further bytes in the stream are left unread.
            for (int i = 0; i < arrayLengthm; i++)outData.m.Add(inReader.ReadInt32());

            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// t is the PartyType (as int); n the name, p the owner's id. Reply: CreatePartyResponse.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CreateParty : BaseSerializableData
    {
		/// <summary>
		/// Defaults to 0 if never set. Any int is written and read back without a range check.
		/// </summary>
		public int t;
		public string n = default(string);
		public string p = default(string);
	}

    /// <summary>
    /// c: the new party's id, n: its name.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CreatePartyResponse : BaseSerializableData
    {
		/// <summary>
		/// Defaults to false.
		/// </summary>
		public bool s;
		public string c = default(string);
		public string n = default(string);
	}

    /// <summary>
    /// Preserve with AllMembers keeps the linker from removing these fields, which the workers
    /// access directly.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetParty : BaseSerializableData
    {
		public int t;
		public string p = default(string);
	}

    /// <summary>
    /// f: found; c, n: the party's id and name; mp, mr: the members' ids and roles, by index.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetPartyResponse : BaseSerializableData
    {
		public bool f;
		public string c = default(string);
		public string n = default(string);
		/// <summary>
		/// Null until set. The writer swaps a null for an empty list on this object, and the reader
		/// assigns a new list or throws, so a successfully read object never holds null here.
		/// </summary>
		public List<string> mp;
		public List<int> mr;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class JoinParty : BaseSerializableData
    {
		/// <summary>
		/// As in CreateParty, t is the first thing on the wire.
		/// </summary>
		public int t;
		public string c = default(string);
		public string p = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class JoinPartyResponse : BaseSerializableData
    {
		public bool s;
		public string c = default(string);
		public string n = default(string);
		/// <summary>
		/// Same null handling as GetPartyResponse.mp.
		/// </summary>
		public List<string> mp;
		public List<int> mr;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ExitParty : BaseSerializableData
    {
		public int t;
		public string c = default(string);
		public string p = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ExitPartyResponse : BaseSerializableData
    {
		public bool s;
	}

    /// <summary>
    /// p: the party's id, u: the asking user's id.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class FindPartyById : BaseSerializableData
    {
		/// <summary>
		/// Written before p and u.
		/// </summary>
		public int t;
		public string p = default(string);
		public string u = default(string);
	}

    /// <summary>
    /// i: the member count, e: whether the asking user is a member.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class FindPartyByIdResponse : BaseSerializableData
    {
		public bool f;
		public string c = default(string);
		public string n = default(string);
		/// <summary>
		/// Four bytes on the wire, read back with ReadInt32.
		/// </summary>
		public int i;
		public bool e;
	}

    /// <summary>
    /// m: the member to kick, p: the one who kicks.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class KickUserFromParty : BaseSerializableData
    {
		public int t;
		public string c = default(string);
		public string p = default(string);
		/// <summary>
		/// Sent last, after t, c and p.
		/// </summary>
		public string m = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class KickUserFromPartyResponse : BaseSerializableData
    {
		public bool s;
	}

    /// <summary>
    /// r is the PartyUserRole (as int) of member m.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class UpdateUserRole : BaseSerializableData
    {
		public int t;
		public string c = default(string);
		public string m = default(string);
		public string p = default(string);
		/// <summary>
		/// An int written after the three strings, with no range check on either side.
		/// </summary>
		public int r;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class UpdateUserRoleResponse : BaseSerializableData
    {
		public bool s;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ChangePartyName : BaseSerializableData
    {
		public int t;
		public string n = default(string);
		public string c = default(string);
		public string m = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class ChangePartyNameResponse : BaseSerializableData
    {
		public bool s;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetListOfParties : BaseSerializableData
    {
		/// <summary>
		/// The only field of this request, written as four bytes.
		/// </summary>
		public int n;
	}

    /// <summary>
    /// c, n, l, m: the parties' ids, names, owners and member counts, by index.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetListOfPartiesResponse : BaseSerializableData
    {
		/// <summary>
		/// Null until set. After a write these lists are empty rather than null, and after a read
		/// each holds exactly its read count of elements.
		/// </summary>
		public List<string> c;
		public List<string> n;
		public List<string> l;
		/// <summary>
		/// Ints rather than strings, so each element takes four bytes on the wire.
		/// </summary>
		public List<int> m;
	}
}
