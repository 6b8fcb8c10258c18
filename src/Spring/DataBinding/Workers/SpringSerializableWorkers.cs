/*
 * Lends serializer workers from per-type pools and gives them a common byte-array and string API.
 * InternalSpringDataSerializer keeps one static dictionary from data type to a
 * BaseSerializer_Manager. InitializeManagers fills that dictionary, and GetWorker<T> and
 * RecycleWorker<T> find a manager by typeof(T) to lend out and take back a worker. Each worker
 * derives from BaseSerializerWorker<T> and overrides the virtual write and read pair. The base
 * class wraps those two methods in MemoryStream, BinaryWriter and BinaryReader, and turns the
 * result into a byte array trimmed to the written length. InitializeManagers must run before any
 * worker is requested, or the dictionary lookups throw KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Spring.DataBinding.Data;
namespace Spring.DataBinding.Workers
{
  /// <summary>
  /// Pools workers of one concrete type. Initialize fills in SizeOfWorkerObjectPool workers up
  /// front, and GetFreeWorker makes a new one when the queue is empty, so the pool can grow past
  /// its starting size.
  /// </summary>
  public class BaseSerializer_Manager<WORKER> : BaseSerializer_ManagerWrapper where WORKER : RecycleableUnit, new()
  {
    /// <summary>
    /// FIFO store of idle workers. Recycled workers join the back, so the oldest idle worker is
    /// handed out first. The queue has no upper bound and does not check for duplicates, so each
    /// borrowed worker must be recycled exactly once.
    /// </summary>
    public Queue<WORKER> mWorkers = new Queue<WORKER>();
    /// <summary>
    /// Returns this as the wrapper type, so one expression can build, fill and store a manager, as
    /// InitializeManagers does. Each call adds another SizeOfWorkerObjectPool workers on top of
    /// those already queued.
    /// </summary>
    public BaseSerializer_ManagerWrapper Initialize()
    {
      // With SizeOfWorkerObjectPool at 10000, each manager creates 10000 workers at start. The 104
      // registrations in InitializeManagers therefore create 1,040,000 worker objects before the
      // first message is handled.
      for (int i = 0; i < InternalSpringDataSerializer.SizeOfWorkerObjectPool; i++)
      {
        mWorkers.Enqueue(new WORKER());
      }
      return this;
    }

    /// <summary>
    /// Returns the base RecycleableUnit type. GetWorker&lt;T&gt; and the generated workers cast it
    /// to BaseSerializerWorker&lt;T&gt;, and that cast works only when WORKER derives from
    /// BaseSerializerWorker of the matching data type.
    /// </summary>
    public RecycleableUnit GetFreeWorker()
    {
      if (mWorkers.Count > 0)
      {
        return mWorkers.Dequeue();
      }
      // The queue is empty here, so a new worker is built on demand. The manager does not track
      // it, and if it is recycled later it stays in the queue, which makes the pool larger from
      // then on.
      return new WORKER();
    }

    public void RecycleWorker(RecycleableUnit inWorker)
    {
      // The cast throws InvalidCastException if a worker from another manager is recycled here.
      mWorkers.Enqueue((WORKER)inWorker);
    }
  }


  /// <summary>
  /// This serializer worker needs to have the method that reads and writes to data.
  /// 
  /// So create a string builder with the definition of the class that needs to be written or read into this file, and create a
  /// worker object from the C# object into an object thpt w ill have those values.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class BaseSerializerWorker<T> : RecycleableUnit
  {
    /// <summary>
    /// Starting capacity in bytes for the MemoryStream in Serialize_WithMemory(T). It is a static
    /// field of a generic class, so each closed type such as BaseSerializerWorker&lt;Login&gt; has
    /// its own copy, and changing it for one data type leaves the others at 6000. The stream still
    /// grows past this size when more is written.
    /// </summary>
    public static int MEMSTREAMSIZE = 6000;

    /// <summary>
    /// A public parameterless constructor is required, because BaseSerializer_Manager creates
    /// workers through its new() constraint.
    /// </summary>
    public BaseSerializerWorker()
    {

    }

    /// <summary>
    /// Whatever array inMemStream held before is dropped and replaced by a new array. The method
    /// returns the worker itself, so the caller keeps a handle to pass back to RecycleWorker.
    /// </summary>
    public RecycleableUnit Serialize_WithMemory(ref byte[] inMemStream, T inData, out int inLength)
    {
      inMemStream = Serialize_WithMemory(inData, out inLength);
      return this;
    }
    /// <summary>
    /// Same as the overload above, but it does not report the length. The new array's Length
    /// already equals the number of bytes written.
    /// </summary>
    public RecycleableUnit Serialize_WithMemory(ref byte[] inMemStream, T inData)
    {
      inMemStream = Serialize_WithMemory(inData);
      return this;
    }

    /// <summary>
    /// Fills the caller's variable from the whole of inBytes and returns the worker so it can be
    /// recycled.
    /// </summary>
    public RecycleableUnit DeSerialize_WithMemory(ref T outObject, ref byte[] inBytes)
    {
      outObject = DeSerialize_WithMemory(ref inBytes);
      return this;
    }

    /// <summary>
    /// Reads starting at offset 0 of the whole array. Bytes left over after the object are ignored.
    /// </summary>
    public T DeSerialize_WithMemory(ref byte[] inByte)
    {
      // The MemoryStream reads straight from the caller's array, starting at index 0. A read past
      // the end throws EndOfStreamException from BinaryReader.
      MemoryStream MS = new MemoryStream(inByte);
      BinaryReader BReader = new BinaryReader(MS);
      // The result comes only from the derived override. With the base implementation it is
      // default(T), which is null for class types, and no bytes are consumed.
      return ReadInMemory_WithMemory(ref BReader);
    }

    /// <summary>
    /// A MemoryStream with no given capacity starts empty and grows as the override writes, so
    /// large objects are handled without a size limit.
    /// </summary>
    public byte[] Serialize_WithMemory(T inData, out int inLength)
    {
      // write the string builder string creation and reading into and out of here.
      MemoryStream MS = new MemoryStream(); // THIS WILL POOL
      BinaryWriter BWriter = new BinaryWriter(MS);

      // All bytes come from the derived override. With the base no-op, Length is 0 and the method
      // returns an empty array.
      WriteInMemory_WithMemory(ref BWriter, inData);


      // Length must be read before BWriter.Close, because closing the writer also closes the
      // MemoryStream, and Length on a closed MemoryStream throws ObjectDisposedException.
      inLength = (int)BWriter.BaseStream.Length;

      // GetBuffer returns the whole internal buffer, which can be longer than the data written.
      // Take(inLength) cuts it to the written length.
      byte[] outByte = MS.GetBuffer();

      // The buffer reference was taken before this call and stays readable after the stream
      // closes, so the trim below still works.
      BWriter.Close();

      // Take copies the first inLength bytes into a new array. For example, writing one int and
      // one long gives a Length of 12. The internal buffer may have grown to 256 bytes, and only
      // those 12 bytes are returned.
      outByte = outByte.Take(inLength).ToArray();

      return outByte;
    }

    /// <summary>
    /// Starts the stream at MEMSTREAMSIZE capacity, so GetBuffer returns at least 6000 bytes. If an
    /// object writes 40 bytes, the 6000-byte buffer is cut to a 40-byte result.
    /// </summary>
    public byte[] Serialize_WithMemory(T inData)
    {
      // write the string builder string creation and reading into and out of here.
      MemoryStream MS = new MemoryStream(BaseSerializerWorker<T>.MEMSTREAMSIZE); // THIS WILL POOL
      BinaryWriter BWriter = new BinaryWriter(MS);

      WriteInMemory_WithMemory(ref BWriter, inData);
      byte[] outByte = MS.GetBuffer();
      // Read before Close for the same reason as in the other overload: Length throws once the
      // stream is closed.
      int inLength = (int)BWriter.BaseStream.Length;

      BWriter.Close();

      // The result is a new array holding exactly the written bytes, so it does not share storage
      // with the stream's internal buffer.
      outByte = outByte.Take(inLength).ToArray();

      return outByte;
    }

    /// <summary>
    /// The base write does nothing. Each data type needs an override that writes its fields in the
    /// same order as the matching ReadInMemory_WithMemory reads them, or the reader falls out of
    /// step with the bytes.
    /// </summary>
    public virtual void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, T inData)
    {

    }


    /// <summary>
    /// An override must read exactly the bytes its write counterpart wrote. Reading fewer or more
    /// shifts every later value, including those of nested objects that share the same reader.
    /// </summary>
    public virtual T ReadInMemory_WithMemory(ref BinaryReader inReader)
    {
      return default(T);

    }









    /// <summary>
    /// Replaces the caller's string with the result of the virtual Serialize_WithString and returns
    /// the worker for recycling.
    /// </summary>
    public RecycleableUnit Serialize_WithString(ref string outString, T inData)
    {
      outString = Serialize_WithString(inData);
      return this;
    }
    /// <summary>
    /// Splits the whole input on ';' and starts the cursor at 0. For "5;abc" the virtual overload
    /// receives ["5","abc"] with Counter 0. A value that itself contains ';' is split into two
    /// entries and moves every later index.
    /// </summary>
    public RecycleableUnit DeSerialize_WithString(ref T outObject, string inStringData)
    {
      int M_Counter = 0;
      string[] TValues = inStringData.Split(';');
      // Counter is passed by ref, so an override can move it forward as it consumes values. Nested
      // overrides can then pass the same array and counter and continue where the outer one
      // stopped.
      outObject = DeSerialize_WithString(TValues, ref M_Counter);

      return this;
    }

    /// <summary>
    /// Same parsing as the ref overload, but it returns the object instead of writing it into a
    /// caller variable.
    /// </summary>
    public T DeSerialize_WithString(string inStringData)
    {
      int M_Counter = 0;
      string[] TValues = inStringData.Split(';');
      return DeSerialize_WithString(TValues, ref M_Counter);
    }

    /// <summary>
    /// The base implementation produces no fields. Derived workers override it to join their values
    /// with ';' in the order DeSerialize_WithString reads them.
    /// </summary>
    public virtual string Serialize_WithString(T inData)
    {
      return "";
    }

    /// <summary>
    /// The base returns default(T) and leaves Counter unchanged. An override should advance Counter
    /// once for each value it takes from inStringData.
    /// </summary>
    public virtual T DeSerialize_WithString(string[] inStringData, ref int Counter)
    {
      return default(T);
    }

  }

  /// <summary>
  /// Worker written to abstract away reading and writing.
  /// </summary>
  public class InternalSpringDataSerializer
  {
    // as the game progress and a lot of operations are working,
    // we will pool heavily, because the frequency of passing messages along the pipeline 
    // will increase a lot.

    public static readonly int SizeOfWorkerObjectPool = 10000;

    public static Dictionary<Type, Type> DataToWorker = new Dictionary<Type, Type>();

    /// <summary>
    /// Maps each data type to the manager that pools its worker. Generated worker code looks up the
    /// types of nested fields and elements here too, so every such type needs an entry, or the
    /// lookup throws KeyNotFoundException while serializing.
    /// </summary>
    public static Dictionary<Type, BaseSerializer_ManagerWrapper> AllBaseSerializerManagers = new
      Dictionary<Type, BaseSerializer_ManagerWrapper>();
    //{AUTOGENERATE}



    /// <summary>
    /// Registers the worker of every SerializableClass, in the generator's line form. Called when
    /// the comms start (SpringCommManager.Initialize).
    /// </summary>
    public static void InitializeManagers()
    {
            // Each line builds a manager for the type's worker, fills its pool through Initialize,
            // and stores it under typeof of the data type. The indexer is used rather than Add, so
            // running this method again replaces the managers and their pools instead of throwing
            // on duplicate keys.
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CheckPixBoxInbox)] = (new BaseSerializer_Manager<CheckPixBoxInbox_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CheckPixBoxInboxResponse)] = (new BaseSerializer_Manager<CheckPixBoxInboxResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ErrorDataPacket)] = (new BaseSerializer_Manager<ErrorDataPacket_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion)] = (new BaseSerializer_Manager<Get_GameEventGetAllEventsIDsFromVersion_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response)] = (new BaseSerializer_Manager<GameEvents_GetGameEventIDsFromCurrentVersion_Response_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID)] = (new BaseSerializer_Manager<Get_GameEventGetEventMetaFromEventID_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response)] = (new BaseSerializer_Manager<Get_GameEventGetEventMetaFromEventID_Response_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Set_GameEventSubmitEventRequest)] = (new BaseSerializer_Manager<Set_GameEventSubmitEventRequest_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Set_GameEventSubmitEventRequest_Response)] = (new BaseSerializer_Manager<Set_GameEventSubmitEventRequest_Response_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Set_GameEventCollectReward)] = (new BaseSerializer_Manager<Set_GameEventCollectReward_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Set_GameEventCollectReward_Return)] = (new BaseSerializer_Manager<Set_GameEventCollectReward_Return_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Set_GameEventParticipationRequest)] = (new BaseSerializer_Manager<Set_GameEventParticipationRequest_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Set_GameEventParticipationRequest_Return)] = (new BaseSerializer_Manager<Set_GameEventParticipationRequest_Return_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Get_GameEventLeaderBoard)] = (new BaseSerializer_Manager<Get_GameEventLeaderBoard_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Get_GameEventLeaderBoard_Response)] = (new BaseSerializer_Manager<Get_GameEventLeaderBoard_Response_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.LBE_Packet)] = (new BaseSerializer_Manager<LBE_Packet_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_GoogleCheck)] = (new BaseSerializer_Manager<IAP_GoogleCheck_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_GoogleCheckResponse)] = (new BaseSerializer_Manager<IAP_GoogleCheckResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_GoogleCheckV2)] = (new BaseSerializer_Manager<IAP_GoogleCheckV2_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_GoogleCheckResponseV2)] = (new BaseSerializer_Manager<IAP_GoogleCheckResponseV2_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_IOSCheck)] = (new BaseSerializer_Manager<IAP_IOSCheck_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_IOSCheckResponse)] = (new BaseSerializer_Manager<IAP_IOSCheckResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_IOSCheckResponseV2)] = (new BaseSerializer_Manager<IAP_IOSCheckResponseV2_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_AmazonCheck)] = (new BaseSerializer_Manager<IAP_AmazonCheck_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.IAP_AmazonCheckResponse)] = (new BaseSerializer_Manager<IAP_AmazonCheckResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CreateParty)] = (new BaseSerializer_Manager<CreateParty_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CreatePartyResponse)] = (new BaseSerializer_Manager<CreatePartyResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetParty)] = (new BaseSerializer_Manager<GetParty_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetPartyResponse)] = (new BaseSerializer_Manager<GetPartyResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.JoinParty)] = (new BaseSerializer_Manager<JoinParty_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.JoinPartyResponse)] = (new BaseSerializer_Manager<JoinPartyResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ExitParty)] = (new BaseSerializer_Manager<ExitParty_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ExitPartyResponse)] = (new BaseSerializer_Manager<ExitPartyResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.FindPartyById)] = (new BaseSerializer_Manager<FindPartyById_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.FindPartyByIdResponse)] = (new BaseSerializer_Manager<FindPartyByIdResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.KickUserFromParty)] = (new BaseSerializer_Manager<KickUserFromParty_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.KickUserFromPartyResponse)] = (new BaseSerializer_Manager<KickUserFromPartyResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.UpdateUserRole)] = (new BaseSerializer_Manager<UpdateUserRole_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.UpdateUserRoleResponse)] = (new BaseSerializer_Manager<UpdateUserRoleResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ChangePartyName)] = (new BaseSerializer_Manager<ChangePartyName_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ChangePartyNameResponse)] = (new BaseSerializer_Manager<ChangePartyNameResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetListOfParties)] = (new BaseSerializer_Manager<GetListOfParties_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetListOfPartiesResponse)] = (new BaseSerializer_Manager<GetListOfPartiesResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetPixBoxInbox)] = (new BaseSerializer_Manager<GetPixBoxInbox_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetPixBoxInboxResponse)] = (new BaseSerializer_Manager<GetPixBoxInboxResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CheckPixBoxOutbox)] = (new BaseSerializer_Manager<CheckPixBoxOutbox_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CheckPixBoxOutboxResponse)] = (new BaseSerializer_Manager<CheckPixBoxOutboxResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ConfirmPixBoxInbox)] = (new BaseSerializer_Manager<ConfirmPixBoxInbox_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ConfirmPixBoxInboxResponse)] = (new BaseSerializer_Manager<ConfirmPixBoxInboxResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ConfirmPixBoxOutbox)] = (new BaseSerializer_Manager<ConfirmPixBoxOutbox_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ConfirmPixBoxOutboxResponse)] = (new BaseSerializer_Manager<ConfirmPixBoxOutboxResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.SendPixBoxPackage)] = (new BaseSerializer_Manager<SendPixBoxPackage_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.SendPixBoxPackageResponse)] = (new BaseSerializer_Manager<SendPixBoxPackageResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ProcessPixBoxRequestResponse)] = (new BaseSerializer_Manager<ProcessPixBoxRequestResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.ConfirmProcessPixBoxRequestResponse)] = (new BaseSerializer_Manager<ConfirmProcessPixBoxRequestResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.SendPixBoxConvoPackResponse)] = (new BaseSerializer_Manager<SendPixBoxConvoPackResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PixPackage)] = (new BaseSerializer_Manager<PixPackage_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Session)] = (new BaseSerializer_Manager<Session_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.SessionResponse)] = (new BaseSerializer_Manager<SessionResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.SessionFinalizeRequest)] = (new BaseSerializer_Manager<SessionFinalizeRequest_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.SessionFinalizeResponse)] = (new BaseSerializer_Manager<SessionFinalizeResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Login)] = (new BaseSerializer_Manager<Login_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.LoginResponse)] = (new BaseSerializer_Manager<LoginResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Sub_Login)] = (new BaseSerializer_Manager<Sub_Login_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Sub_LoginResponse)] = (new BaseSerializer_Manager<Sub_LoginResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.HeartbeatRequest)] = (new BaseSerializer_Manager<HeartbeatRequest_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.HeartbeatResponse)] = (new BaseSerializer_Manager<HeartbeatResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetPixID)] = (new BaseSerializer_Manager<GetPixID_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetPixIDResponse)] = (new BaseSerializer_Manager<GetPixIDResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetDateFromServer)] = (new BaseSerializer_Manager<GetDateFromServer_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetDateFromServer_Response)] = (new BaseSerializer_Manager<GetDateFromServer_Response_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Get_GameRegionVersion)] = (new BaseSerializer_Manager<Get_GameRegionVersion_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.Get_GameRegionVersionResponse)] = (new BaseSerializer_Manager<Get_GameRegionVersionResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetName)] = (new BaseSerializer_Manager<GetName_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetNameResponse)] = (new BaseSerializer_Manager<GetNameResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.UpdateName)] = (new BaseSerializer_Manager<UpdateName_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.UpdateNameResponse)] = (new BaseSerializer_Manager<UpdateNameResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetOwnFriendCode)] = (new BaseSerializer_Manager<GetOwnFriendCode_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetOwnFriendCodeResponse)] = (new BaseSerializer_Manager<GetOwnFriendCodeResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetFriendFromCode)] = (new BaseSerializer_Manager<GetFriendFromCode_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.FriendFromCodeResponse)] = (new BaseSerializer_Manager<FriendFromCodeResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetFriends)] = (new BaseSerializer_Manager<GetFriends_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetFriendsResponse)] = (new BaseSerializer_Manager<GetFriendsResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetAccount)] = (new BaseSerializer_Manager<GetAccount_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetAccountResponse)] = (new BaseSerializer_Manager<GetAccountResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GhostAccount)] = (new BaseSerializer_Manager<GhostAccount_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GhostAccountResponse)] = (new BaseSerializer_Manager<GhostAccountResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetPixIDFromSubAccount)] = (new BaseSerializer_Manager<GetPixIDFromSubAccount_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetPixIDFromSubAccountResponse)] = (new BaseSerializer_Manager<GetPixIDFromSubAccountResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.DeleteFromServer)] = (new BaseSerializer_Manager<DeleteFromServer_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.DeleteFromServerResponse)] = (new BaseSerializer_Manager<DeleteFromServerResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CloudSaveOnServer)] = (new BaseSerializer_Manager<CloudSaveOnServer_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CloudSaveOnServerResponse)] = (new BaseSerializer_Manager<CloudSaveOnServerResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetCloudSaveFromServer)] = (new BaseSerializer_Manager<GetCloudSaveFromServer_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetCloudSaveFromServerResponse)] = (new BaseSerializer_Manager<GetCloudSaveFromServerResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetInbox)] = (new BaseSerializer_Manager<GetInbox_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetInboxResponse)] = (new BaseSerializer_Manager<GetInboxResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PushToInbox)] = (new BaseSerializer_Manager<PushToInbox_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.PushToInboxResponse)] = (new BaseSerializer_Manager<PushToInboxResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.AddOrUpdateLeaderboard)] = (new BaseSerializer_Manager<AddOrUpdateLeaderboard_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.AddOrUpdateLeaderboardResponse)] = (new BaseSerializer_Manager<AddOrUpdateLeaderboardResponse_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetLeaderboard)] = (new BaseSerializer_Manager<GetLeaderboard_SerializerWork>().Initialize());
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.GetLeaderboardResponse)] = (new BaseSerializer_Manager<GetLeaderboardResponse_SerializerWork>().Initialize());
            // The key type and the worker's generic argument must match. If the key type differed
            // from the data type of the stored worker, GetWorker<T> for that key would throw
            // InvalidCastException when it casts the returned worker.
            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.BaseBoardEntry)] = (new BaseSerializer_Manager<BaseBoardEntry_SerializerWork>().Initialize());
    }

    /// <summary>
    /// The type argument T here is the data type used as the dictionary key; the worker returned
    /// is the one registered for it.
    /// </summary>
    public static BaseSerializerWorker<T> GetWorker<T>()
    {
      // T is the data type, not the worker type. For example, GetWorker<Login>() looks up
      // typeof(Login) and returns the pooled worker registered for it.
      Type M_Type = typeof(T);
      // Throws KeyNotFoundException if T has no registered manager, which includes the case where
      // InitializeManagers has not run yet.
      BaseSerializer_ManagerWrapper M_WorkerManager = AllBaseSerializerManagers[M_Type];

      // Takes a worker out of the pool, or builds a new one if the pool is empty. The caller owns
      // it until it is passed back through RecycleWorker<T> with the same T.
      return (BaseSerializerWorker<T>)M_WorkerManager.GetFreeWorker();

    }
    /// <summary>
    /// T must be the same data type that was used in GetWorker&lt;T&gt;. With a different T, the
    /// worker goes to another manager, and that manager's cast throws InvalidCastException.
    /// </summary>
    public static void RecycleWorker<T>(RecycleableUnit inUnit)
    {
      Type M_Type = typeof(T);
      BaseSerializer_ManagerWrapper M_WorkerManager = AllBaseSerializerManagers[M_Type];

      // Puts the worker back at the end of that manager's queue. The caller must not use it after
      // this call, because the next GetFreeWorker may hand it to someone else.
      M_WorkerManager.RecycleWorker(inUnit);
    }



  }
}
