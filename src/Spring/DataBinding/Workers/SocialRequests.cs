/*
 * Serializes the social, cloud-save, inbox and leaderboard messages, pairing each with a worker
 * that writes fields in a fixed order and reads them back in the same order. Scalar strings are
 * sent as empty strings when null. Lists are sent as an Int32 count followed by their elements,
 * and a null list is replaced with an empty one on the object being written. On reading, each
 * count is checked against the bytes left in the stream before any list is allocated. Messages
 * holding PixPackage or BaseBoardEntry values borrow that type's worker from
 * InternalSpringDataSerializer.AllBaseSerializerManagers, use it for every element and hand it
 * back with RecycleWorker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Spring.DataBinding;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    public class GetName_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetName>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetName inData)
        {
            // A null p is sent as an empty string, so the reader cannot tell an unset id from an
            // empty one.
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetName ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetName outData = new Spring.DataBinding.Data.GetName(); // THIS WILL POOL
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// The reply is a single string n; a name missing on the sending side arrives as "", never
    /// null.
    /// </summary>
    public class GetNameResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetNameResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetNameResponse inData)
        {
            inBWriter.Write(inData.n ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetNameResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetNameResponse outData = new Spring.DataBinding.Data.GetNameResponse(); // THIS WILL POOL
            outData.n = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Layout: n, then i, both strings.
    /// </summary>
    public class UpdateName_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.UpdateName>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.UpdateName inData)
        {
            inBWriter.Write(inData.n ?? string.Empty);
            inBWriter.Write(inData.i ?? string.Empty);

        }

        public override Spring.DataBinding.Data.UpdateName ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.UpdateName outData = new Spring.DataBinding.Data.UpdateName(); // THIS WILL POOL
            outData.n = inReader.ReadString();
            outData.i = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Result flag as one byte; ReadBoolean turns any non-zero byte into true.
    /// </summary>
    public class UpdateNameResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.UpdateNameResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.UpdateNameResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.UpdateNameResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.UpdateNameResponse outData = new Spring.DataBinding.Data.UpdateNameResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    /// <summary>
    /// One string i; null is sent as "".
    /// </summary>
    public class GetOwnFriendCode_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetOwnFriendCode>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetOwnFriendCode inData)
        {
            inBWriter.Write(inData.i ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetOwnFriendCode ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetOwnFriendCode outData = new Spring.DataBinding.Data.GetOwnFriendCode(); // THIS WILL POOL
            outData.i = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// One string f, the friend code that is returned; it arrives as "" when none was set.
    /// </summary>
    public class GetOwnFriendCodeResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetOwnFriendCodeResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetOwnFriendCodeResponse inData)
        {
            inBWriter.Write(inData.f ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetOwnFriendCodeResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetOwnFriendCodeResponse outData = new Spring.DataBinding.Data.GetOwnFriendCodeResponse(); // THIS WILL POOL
            outData.f = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// One string f; null is sent as "".
    /// </summary>
    public class GetFriendFromCode_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetFriendFromCode>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetFriendFromCode inData)
        {
            inBWriter.Write(inData.f ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetFriendFromCode ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetFriendFromCode outData = new Spring.DataBinding.Data.GetFriendFromCode(); // THIS WILL POOL
            outData.f = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// p is written before d. Reading them in the other order would swap the pix id and the name
    /// with no error, since both are strings.
    /// </summary>
    public class FriendFromCodeResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.FriendFromCodeResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.FriendFromCodeResponse inData)
        {
            inBWriter.Write(inData.p ?? string.Empty);
            inBWriter.Write(inData.d ?? string.Empty);

        }

        public override Spring.DataBinding.Data.FriendFromCodeResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.FriendFromCodeResponse outData = new Spring.DataBinding.Data.FriendFromCodeResponse(); // THIS WILL POOL
            outData.p = inReader.ReadString();
            outData.d = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// One string p; null is sent as "".
    /// </summary>
    public class GetFriends_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetFriends>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetFriends inData)
        {
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetFriends ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetFriends outData = new Spring.DataBinding.Data.GetFriends(); // THIS WILL POOL
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Two parallel lists, each sent as a count followed by its strings, with all of i before any
    /// of n. For example, i = ["a","b"] and n = ["x"] writes a count of 2 (4 bytes), 01 'a', 01
    /// 'b', a count of 1 (4 bytes) and 01 'x': 14 bytes in all. Nothing checks that the two counts
    /// match.
    /// </summary>
    public class GetFriendsResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetFriendsResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetFriendsResponse inData)
        {
            // A null list is replaced with an empty list on inData itself, so writing changes the
            // caller's object: afterwards i is an empty list rather than null, and a count of 0 is
            // sent.
            if (inData.i == null) inData.i = new List<System.String>();
            inBWriter.Write(inData.i.Count);
            // Elements are written without the ?? fallback used for scalar fields. A null entry
            // makes BinaryWriter.Write(string) throw ArgumentNullException partway through, after
            // the count is already in the stream.
            for (int i = 0; i < inData.i.Count; i++)inBWriter.Write(inData.i[i]);
            if (inData.n == null) inData.n = new List<System.String>();
            inBWriter.Write(inData.n.Count);
            for (int i = 0; i < inData.n.Count; i++)inBWriter.Write(inData.n[i]);

        }

        public override Spring.DataBinding.Data.GetFriendsResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetFriendsResponse outData = new Spring.DataBinding.Data.GetFriendsResponse(); // THIS WILL POOL
            int arrayLengthi = inReader.ReadInt32();
            // Every string needs at least its one-byte length prefix, so a count larger than the
            // bytes left after it cannot describe real data. With 6 bytes remaining, a count of 7
            // throws EndOfStreamException before any List is allocated, and a negative count
            // throws as well. The base stream must report Length and Position, which seekable
            // streams such as MemoryStream do.
            if (arrayLengthi < 0 || arrayLengthi > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            // The capacity comes from the checked count, so a corrupt length cannot reserve a huge
            // array.
            outData.i = new List<String>(arrayLengthi);
            for (int i = 0; i < arrayLengthi; i++)outData.i.Add(inReader.ReadString());
            int arrayLengthn = inReader.ReadInt32();
            // The second count is checked against what is left after the i strings have been
            // consumed, not against the original length.
            if (arrayLengthn < 0 || arrayLengthn > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.n = new List<String>(arrayLengthn);
            for (int i = 0; i < arrayLengthn; i++)outData.n.Add(inReader.ReadString());

            return outData;
        }
    }

    /// <summary>
    /// GetAccount sends string p, then Int32 s. The integer code travels, not a name, so the same
    /// number must mean the same SocialType on both ends.
    /// </summary>
    public class GetAccount_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetAccount>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetAccount inData)
        {
            inBWriter.Write(inData.p ?? string.Empty);
            // Written as four little-endian bytes after the string.
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.GetAccount ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetAccount outData = new Spring.DataBinding.Data.GetAccount(); // THIS WILL POOL
            outData.p = inReader.ReadString();
            // Four bytes are read after p's string; a stream that ends sooner throws
            // EndOfStreamException.
            outData.s = inReader.ReadInt32();

            return outData;
        }
    }

    public class GetAccountResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetAccountResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetAccountResponse inData)
        {
            inBWriter.Write(inData.i ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetAccountResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetAccountResponse outData = new Spring.DataBinding.Data.GetAccountResponse(); // THIS WILL POOL
            outData.i = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// GhostAccount sends three strings in the order o, n, f; each becomes "" when null.
    /// </summary>
    public class GhostAccount_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GhostAccount>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GhostAccount inData)
        {
            inBWriter.Write(inData.o ?? string.Empty);
            inBWriter.Write(inData.n ?? string.Empty);
            inBWriter.Write(inData.f ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GhostAccount ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GhostAccount outData = new Spring.DataBinding.Data.GhostAccount(); // THIS WILL POOL
            outData.o = inReader.ReadString();
            outData.n = inReader.ReadString();
            outData.f = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Result flag as one byte.
    /// </summary>
    public class GhostAccountResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GhostAccountResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GhostAccountResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.GhostAccountResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GhostAccountResponse outData = new Spring.DataBinding.Data.GhostAccountResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    /// <summary>
    /// Here the Int32 t leads, before string i, so the reader takes four bytes before the first
    /// length prefix.
    /// </summary>
    public class GetPixIDFromSubAccount_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetPixIDFromSubAccount>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetPixIDFromSubAccount inData)
        {
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.i ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetPixIDFromSubAccount ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetPixIDFromSubAccount outData = new Spring.DataBinding.Data.GetPixIDFromSubAccount(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.i = inReader.ReadString();

            return outData;
        }
    }

    public class GetPixIDFromSubAccountResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetPixIDFromSubAccountResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetPixIDFromSubAccountResponse inData)
        {
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetPixIDFromSubAccountResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetPixIDFromSubAccountResponse outData = new Spring.DataBinding.Data.GetPixIDFromSubAccountResponse(); // THIS WILL POOL
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Int32 t, then strings p and s. The request's s is a string while the response's s is a bool:
    /// same name, different type.
    /// </summary>
    public class DeleteFromServer_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.DeleteFromServer>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.DeleteFromServer inData)
        {
            inBWriter.Write(inData.t);
            inBWriter.Write(inData.p ?? string.Empty);
            inBWriter.Write(inData.s ?? string.Empty);

        }

        public override Spring.DataBinding.Data.DeleteFromServer ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.DeleteFromServer outData = new Spring.DataBinding.Data.DeleteFromServer(); // THIS WILL POOL
            outData.t = inReader.ReadInt32();
            outData.p = inReader.ReadString();
            outData.s = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Result flag as one byte; any non-zero byte reads back as true.
    /// </summary>
    public class DeleteFromServerResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.DeleteFromServerResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.DeleteFromServerResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.DeleteFromServerResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.DeleteFromServerResponse outData = new Spring.DataBinding.Data.DeleteFromServerResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    /// <summary>
    /// p then d. The whole save travels as one string, so d's length prefix grows with it: a save
    /// of 200 UTF-8 bytes needs a two-byte prefix, and one of 20000 bytes needs three.
    /// </summary>
    public class CloudSaveOnServer_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.CloudSaveOnServer>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.CloudSaveOnServer inData)
        {
            inBWriter.Write(inData.p ?? string.Empty);
            inBWriter.Write(inData.d ?? string.Empty);

        }

        public override Spring.DataBinding.Data.CloudSaveOnServer ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.CloudSaveOnServer outData = new Spring.DataBinding.Data.CloudSaveOnServer(); // THIS WILL POOL
            outData.p = inReader.ReadString();
            outData.d = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// Result flag as one byte.
    /// </summary>
    public class CloudSaveOnServerResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.CloudSaveOnServerResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.CloudSaveOnServerResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.CloudSaveOnServerResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.CloudSaveOnServerResponse outData = new Spring.DataBinding.Data.CloudSaveOnServerResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    /// <summary>
    /// One string p; null is sent as "".
    /// </summary>
    public class GetCloudSaveFromServer_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetCloudSaveFromServer>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetCloudSaveFromServer inData)
        {
            inBWriter.Write(inData.p ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetCloudSaveFromServer ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetCloudSaveFromServer outData = new Spring.DataBinding.Data.GetCloudSaveFromServer(); // THIS WILL POOL
            outData.p = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// The returned save d; an absent save arrives as "".
    /// </summary>
    public class GetCloudSaveFromServerResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetCloudSaveFromServerResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetCloudSaveFromServerResponse inData)
        {
            inBWriter.Write(inData.d ?? string.Empty);

        }

        public override Spring.DataBinding.Data.GetCloudSaveFromServerResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetCloudSaveFromServerResponse outData = new Spring.DataBinding.Data.GetCloudSaveFromServerResponse(); // THIS WILL POOL
            outData.d = inReader.ReadString();

            return outData;
        }
    }

    /// <summary>
    /// GetInbox sends string i, then the list r as a count followed by its strings.
    /// </summary>
    public class GetInbox_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetInbox>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetInbox inData)
        {
            inBWriter.Write(inData.i ?? string.Empty);
            // A null r on inData is replaced with an empty list, so the request goes out with
            // count 0 and the caller's object keeps the new list.
            if (inData.r == null) inData.r = new List<System.String>();
            inBWriter.Write(inData.r.Count);
            // As in GetFriendsResponse, a null element throws ArgumentNullException after the
            // count has been written.
            for (int i = 0; i < inData.r.Count; i++)inBWriter.Write(inData.r[i]);

        }

        public override Spring.DataBinding.Data.GetInbox ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetInbox outData = new Spring.DataBinding.Data.GetInbox(); // THIS WILL POOL
            outData.i = inReader.ReadString();
            int arrayLengthr = inReader.ReadInt32();
            // A count that is negative or larger than the bytes left throws EndOfStreamException
            // before any allocation.
            if (arrayLengthr < 0 || arrayLengthr > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.r = new List<String>(arrayLengthr);
            for (int i = 0; i < arrayLengthr; i++)outData.r.Add(inReader.ReadString());

            return outData;
        }
    }

    /// <summary>
    /// The nested packages are written by PixPackage_SerializerWork through a worker borrowed from
    /// the manager registered for PixPackage.
    /// </summary>
    public class GetInboxResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetInboxResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetInboxResponse inData)
        {
            // The manager is looked up by typeof(PixPackage). The cast on the next line expects it
            // to hand out a BaseSerializerWorker<PixPackage>; any other worker type throws
            // InvalidCastException.
            BaseSerializer_ManagerWrapper mGr_p = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_p = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_p.GetFreeWorker();
            if (inData.p == null) inData.p = new List<Spring.DataBinding.Data.PixPackage>();
            inBWriter.Write(inData.p.Count);
            // Each package is written inline right after the count with no length of its own, so
            // the reader finds the next package only by fully parsing the previous one. Two
            // packages of five empty strings take 4 + 5 + 5 = 14 bytes.
            for (int i = 0; i < inData.p.Count; i++)unit_p.WriteInMemory_WithMemory(ref inBWriter,inData.p[i]);
            // The worker is returned only after the loop; an exception from a write leaves the
            // method before this call.
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_p);

        }

        public override Spring.DataBinding.Data.GetInboxResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetInboxResponse outData = new Spring.DataBinding.Data.GetInboxResponse(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_p = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_p = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_p.GetFreeWorker();
            int arrayLengthp = inReader.ReadInt32();
            // Each package needs at least five bytes, so this bound is looser than the real
            // minimum, but it still rejects counts beyond the remaining bytes.
            if (arrayLengthp < 0 || arrayLengthp > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.p = new List<Spring.DataBinding.Data.PixPackage>(arrayLengthp);
            // One borrowed worker reads every element, and each call returns a new PixPackage, so
            // no two elements share an object.
            for (int i = 0; i < arrayLengthp; i++)outData.p.Add(unit_p.ReadInMemory_WithMemory(ref inReader));
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_p);

            return outData;
        }
    }

    /// <summary>
    /// PushToInbox writes one PixPackage p inline through the PixPackage worker, then the recipient
    /// string r.
    /// </summary>
    public class PushToInbox_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.PushToInbox>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.PushToInbox inData)
        {
            BaseSerializer_ManagerWrapper mGr_p = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_p = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_p.GetFreeWorker();
            // A null p is replaced with a new PixPackage on inData, which writes five empty
            // strings (five zero bytes) in its place; the reader then gets a package whose fields
            // are all "", not null.
            if (inData.p == null) inData.p = new Spring.DataBinding.Data.PixPackage();
            unit_p.WriteInMemory_WithMemory(ref inBWriter, inData.p);
            // The worker is handed back before r is written, because r is a plain string and needs
            // no worker.
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_p);
            inBWriter.Write(inData.r ?? string.Empty);

        }

        public override Spring.DataBinding.Data.PushToInbox ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.PushToInbox outData = new Spring.DataBinding.Data.PushToInbox(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_p = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)];
            BaseSerializerWorker<Spring.DataBinding.Data.PixPackage> unit_p = (BaseSerializerWorker<Spring.DataBinding.Data.PixPackage>)mGr_p.GetFreeWorker();
            // There is no count or presence flag for p: the reader always parses exactly one
            // package here, so p is never null after reading.
            outData.p = unit_p.ReadInMemory_WithMemory(ref inReader);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.PixPackage>(unit_p);
            // r comes after the package's fifth string and can be read only once the package has
            // been fully consumed.
            outData.r = inReader.ReadString();

            return outData;
        }
    }

    public class PushToInboxResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.PushToInboxResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.PushToInboxResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.PushToInboxResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.PushToInboxResponse outData = new Spring.DataBinding.Data.PushToInboxResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    /// <summary>
    /// AddOrUpdateLeaderboard sends strings i and n, then Int32 s, then string c.
    /// </summary>
    public class AddOrUpdateLeaderboard_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.AddOrUpdateLeaderboard>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.AddOrUpdateLeaderboard inData)
        {
            inBWriter.Write(inData.i ?? string.Empty);
            inBWriter.Write(inData.n ?? string.Empty);
            inBWriter.Write(inData.s);
            inBWriter.Write(inData.c ?? string.Empty);

        }

        public override Spring.DataBinding.Data.AddOrUpdateLeaderboard ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.AddOrUpdateLeaderboard outData = new Spring.DataBinding.Data.AddOrUpdateLeaderboard(); // THIS WILL POOL
            outData.i = inReader.ReadString();
            outData.n = inReader.ReadString();
            // An Int32 sits between two strings, so exactly four bytes must be taken here before
            // c's length prefix.
            outData.s = inReader.ReadInt32();
            outData.c = inReader.ReadString();

            return outData;
        }
    }

    public class AddOrUpdateLeaderboardResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.AddOrUpdateLeaderboardResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.AddOrUpdateLeaderboardResponse inData)
        {
            inBWriter.Write(inData.s);

        }

        public override Spring.DataBinding.Data.AddOrUpdateLeaderboardResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.AddOrUpdateLeaderboardResponse outData = new Spring.DataBinding.Data.AddOrUpdateLeaderboardResponse(); // THIS WILL POOL
            outData.s = inReader.ReadBoolean();

            return outData;
        }
    }

    /// <summary>
    /// GetLeaderboard sends i as a string, n and s as Int32, t as the enum's Int32 value, then the
    /// list g.
    /// </summary>
    public class GetLeaderboard_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetLeaderboard>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetLeaderboard inData)
        {
            inBWriter.Write(inData.i ?? string.Empty);
            inBWriter.Write(inData.n);
            inBWriter.Write(inData.s);
            // The enum is cast to int, so its underlying value is written as four bytes.
            inBWriter.Write((int)inData.t);
            // A null g on inData is replaced with an empty list and sent as count 0.
            if (inData.g == null) inData.g = new List<System.String>();
            inBWriter.Write(inData.g.Count);
            for (int i = 0; i < inData.g.Count; i++)inBWriter.Write(inData.g[i]);

        }

        public override Spring.DataBinding.Data.GetLeaderboard ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetLeaderboard outData = new Spring.DataBinding.Data.GetLeaderboard(); // THIS WILL POOL
            outData.i = inReader.ReadString();
            outData.n = inReader.ReadInt32();
            outData.s = inReader.ReadInt32();
            // A cast from int to LeaderboardType never fails, so an unknown code read from the
            // stream is kept as an enum value with no named member.
            outData.t = (LeaderboardType)inReader.ReadInt32();
            int arrayLengthg = inReader.ReadInt32();
            if (arrayLengthg < 0 || arrayLengthg > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.g = new List<String>(arrayLengthg);
            for (int i = 0; i < arrayLengthg; i++)outData.g.Add(inReader.ReadString());

            return outData;
        }
    }

    /// <summary>
    /// Entries use BaseBoardEntry_SerializerWork, borrowed and returned in the same way as in
    /// GetInboxResponse.
    /// </summary>
    public class GetLeaderboardResponse_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.GetLeaderboardResponse>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.GetLeaderboardResponse inData)
        {
            BaseSerializer_ManagerWrapper mGr_e = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.BaseBoardEntry)];
            BaseSerializerWorker<Spring.DataBinding.Data.BaseBoardEntry> unit_e = (BaseSerializerWorker<Spring.DataBinding.Data.BaseBoardEntry>)mGr_e.GetFreeWorker();
            if (inData.e == null) inData.e = new List<Spring.DataBinding.Data.BaseBoardEntry>();
            inBWriter.Write(inData.e.Count);
            // BaseBoardEntry_SerializerWork writes no bytes, so only the count carries
            // information: three entries write just 03 00 00 00.
            for (int i = 0; i < inData.e.Count; i++)unit_e.WriteInMemory_WithMemory(ref inBWriter,inData.e[i]);
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.BaseBoardEntry>(unit_e);

        }

        public override Spring.DataBinding.Data.GetLeaderboardResponse ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.GetLeaderboardResponse outData = new Spring.DataBinding.Data.GetLeaderboardResponse(); // THIS WILL POOL
            BaseSerializer_ManagerWrapper mGr_e = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.BaseBoardEntry)];
            BaseSerializerWorker<Spring.DataBinding.Data.BaseBoardEntry> unit_e = (BaseSerializerWorker<Spring.DataBinding.Data.BaseBoardEntry>)mGr_e.GetFreeWorker();
            int arrayLengthe = inReader.ReadInt32();
            if (arrayLengthe < 0 || arrayLengthe > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();
            outData.e = new List<Spring.DataBinding.Data.BaseBoardEntry>(arrayLengthe);
            for (int i = 0; i < arrayLengthe; i++)outData.e.Add(unit_e.ReadInMemory_WithMemory(ref inReader));
            InternalSpringDataSerializer.RecycleWorker<Spring.DataBinding.Data.BaseBoardEntry>(unit_e);

            return outData;
        }
    }

    /// <summary>
    /// BaseBoardEntry has no fields, so writing is empty and reading returns a new instance without
    /// consuming anything.
    /// </summary>
    public class BaseBoardEntry_SerializerWork : BaseSerializerWorker<Spring.DataBinding.Data.BaseBoardEntry>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, Spring.DataBinding.Data.BaseBoardEntry inData)
        {

        }

        public override Spring.DataBinding.Data.BaseBoardEntry ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            Spring.DataBinding.Data.BaseBoardEntry outData = new Spring.DataBinding.Data.BaseBoardEntry(); // THIS WILL POOL

            return outData;
        }
    }
}


namespace Spring.DataBinding.Data
{
    /// <summary>
    /// Asks for the display name of pix id p.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetName : BaseSerializableData
    {
		public string p = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetNameResponse : BaseSerializableData
    {
		/// <summary>
		/// Read back as "" rather than null when no name was sent.
		/// </summary>
		public string n = default(string);
	}

    /// <summary>
    /// Sets the display name n of pix id i.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class UpdateName : BaseSerializableData
    {
		public string n = default(string);
		public string i = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class UpdateNameResponse : BaseSerializableData
    {
		public bool s;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetOwnFriendCode : BaseSerializableData
    {
		public string i = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetOwnFriendCodeResponse : BaseSerializableData
    {
		public string f = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetFriendFromCode : BaseSerializableData
    {
		public string f = default(string);
	}

    /// <summary>
    /// p: the friend's pix id, d: the friend's display name.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class FriendFromCodeResponse : BaseSerializableData
    {
		public string p = default(string);
		public string d = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetFriends : BaseSerializableData
    {
		public string p = default(string);
	}

    /// <summary>
    /// i: the friends' pix ids, n: their names, by index.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetFriendsResponse : BaseSerializableData
    {
		/// <summary>
		/// Index k of i pairs with index k of n only when both lists have the same length, which
		/// the worker does not check.
		/// </summary>
		public List<string> i;
		public List<string> n;
	}

    /// <summary>
    /// s is the SocialType (as int) whose account id is wanted for pix id p.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetAccount : BaseSerializableData
    {
		public string p = default(string);
		/// <summary>
		/// Declared as int, so a SocialType value must be cast to int before it is assigned.
		/// </summary>
		public int s;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetAccountResponse : BaseSerializableData
    {
		public string i = default(string);
	}

    /// <summary>
    /// o: the ghosted pix id, n: the pix id to move to, f: the friend code to keep.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GhostAccount : BaseSerializableData
    {
		public string o = default(string);
		public string n = default(string);
		public string f = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GhostAccountResponse : BaseSerializableData
    {
		public bool s;
	}

    /// <summary>
    /// t is the SocialType (as int) of sub-account id i.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetPixIDFromSubAccount : BaseSerializableData
    {
		/// <summary>
		/// Declared as int and written before i; a SocialType must be cast to int to fill it.
		/// </summary>
		public int t;
		public string i = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetPixIDFromSubAccountResponse : BaseSerializableData
    {
		public string p = default(string);
	}

    /// <summary>
    /// t is the TypeOfDeletion (as int); p the pix id, s the sub-account id.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class DeleteFromServer : BaseSerializableData
    {
		/// <summary>
		/// A plain int on the wire; TypeOfDeletion values must be cast to int to fill it.
		/// </summary>
		public int t;
		public string p = default(string);
		public string s = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class DeleteFromServerResponse : BaseSerializableData
    {
		public bool s;
	}

    /// <summary>
    /// p: the pix id; d: the save. GetCloudSaveFromServer asks for the save of pix id p.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CloudSaveOnServer : BaseSerializableData
    {
		public string p = default(string);
		public string d = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class CloudSaveOnServerResponse : BaseSerializableData
    {
		public bool s;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetCloudSaveFromServer : BaseSerializableData
    {
		public string p = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetCloudSaveFromServerResponse : BaseSerializableData
    {
		public string d = default(string);
	}

    /// <summary>
    /// i: the pix id, r: ids of the messages to remove.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetInbox : BaseSerializableData
    {
		public string i = default(string);
		/// <summary>
		/// Null until assigned; writing the message fills in an empty list.
		/// </summary>
		public List<string> r;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetInboxResponse : BaseSerializableData
    {
		/// <summary>
		/// Null on a new instance; after reading it is always a list, possibly empty.
		/// </summary>
		public List<PixPackage> p;
	}

    /// <summary>
    /// p: the message, r: the pix id it goes to.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class PushToInbox : BaseSerializableData
    {
		/// <summary>
		/// Written without a presence marker; a null p is replaced with an empty package when the
		/// message is written.
		/// </summary>
		public PixPackage p;
		public string r = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class PushToInboxResponse : BaseSerializableData
    {
		public bool s;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class AddOrUpdateLeaderboard : BaseSerializableData
    {
		public string i = default(string);
		public string n = default(string);
		public int s;
		public string c = default(string);
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class AddOrUpdateLeaderboardResponse : BaseSerializableData
    {
		public bool s;
	}

    /// <summary>
    /// n entries from index s of leaderboard i, or the ids in g.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetLeaderboard : BaseSerializableData
    {
		public string i = default(string);
		public int n;
		public int s;
		/// <summary>
		/// Stored as the enum but sent as its Int32 value.
		/// </summary>
		public LeaderboardType t;
		/// <summary>
		/// A null g is sent as count 0 and comes back as an empty list, not null.
		/// </summary>
		public List<string> g;
	}

    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class GetLeaderboardResponse : BaseSerializableData
    {
		/// <summary>
		/// Null on a new instance; reading always fills it with a list.
		/// </summary>
		public List<BaseBoardEntry> e;
	}

    /// <summary>
    /// One entry of GetLeaderboardResponse.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [SerializableClass()]
    public class BaseBoardEntry : BaseSerializableData
    {
	}

    /// <summary>
    /// The kind of leaderboard a GetLeaderboard asks for; sent as int.
    /// </summary>
    public enum LeaderboardType
    {
    }
}
