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
    public Queue<WORKER> mWorkers = new Queue<WORKER>();
    public BaseSerializer_ManagerWrapper Initialize()
    {
      for (int i = 0; i < InternalSpringDataSerializer.SizeOfWorkerObjectPool; i++)
      {
        mWorkers.Enqueue(new WORKER());
      }
      return this;
    }

    public RecycleableUnit GetFreeWorker()
    {
      if (mWorkers.Count > 0)
      {
        return mWorkers.Dequeue();
      }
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
    public static int MEMSTREAMSIZE = 6000;

    public BaseSerializerWorker()
    {

    }

    public RecycleableUnit Serialize_WithMemory(ref byte[] inMemStream, T inData, out int inLength)
    {
      inMemStream = Serialize_WithMemory(inData, out inLength);
      return this;
    }
    public RecycleableUnit Serialize_WithMemory(ref byte[] inMemStream, T inData)
    {
      inMemStream = Serialize_WithMemory(inData);
      return this;
    }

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
      MemoryStream MS = new MemoryStream(inByte);
      BinaryReader BReader = new BinaryReader(MS);
      return ReadInMemory_WithMemory(ref BReader);
    }

    public byte[] Serialize_WithMemory(T inData, out int inLength)
    {
      // write the string builder string creation and reading into and out of here.
      MemoryStream MS = new MemoryStream(); // THIS WILL POOL
      BinaryWriter BWriter = new BinaryWriter(MS);

      WriteInMemory_WithMemory(ref BWriter, inData);


      inLength = (int)BWriter.BaseStream.Length;

      // GetBuffer returns the whole internal buffer, which can be longer than the data written.
      // Take(inLength) cuts it to the written length.
      byte[] outByte = MS.GetBuffer();

      BWriter.Close();

      outByte = outByte.Take(inLength).ToArray();

      return outByte;
    }

    public byte[] Serialize_WithMemory(T inData)
    {
      // write the string builder string creation and reading into and out of here.
      MemoryStream MS = new MemoryStream(BaseSerializerWorker<T>.MEMSTREAMSIZE); // THIS WILL POOL
      BinaryWriter BWriter = new BinaryWriter(MS);

      WriteInMemory_WithMemory(ref BWriter, inData);
      byte[] outByte = MS.GetBuffer();
      int inLength = (int)BWriter.BaseStream.Length;

      BWriter.Close();

      outByte = outByte.Take(inLength).ToArray();

      return outByte;
    }

    public virtual void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, T inData)
    {

    }


    public virtual T ReadInMemory_WithMemory(ref BinaryReader inReader)
    {
      return default(T);

    }









    public RecycleableUnit Serialize_WithString(ref string outString, T inData)
    {
      outString = Serialize_WithString(inData);
      return this;
    }
    public RecycleableUnit DeSerialize_WithString(ref T outObject, string inStringData)
    {
      int M_Counter = 0;
      string[] TValues = inStringData.Split(';');
      outObject = DeSerialize_WithString(TValues, ref M_Counter);

      return this;
    }

    public T DeSerialize_WithString(string inStringData)
    {
      int M_Counter = 0;
      string[] TValues = inStringData.Split(';');
      return DeSerialize_WithString(TValues, ref M_Counter);
    }

    public virtual string Serialize_WithString(T inData)
    {
      return "";
    }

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

    public static Dictionary<Type, BaseSerializer_ManagerWrapper> AllBaseSerializerManagers = new
      Dictionary<Type, BaseSerializer_ManagerWrapper>();
    //{AUTOGENERATE}



    public static void InitializeManagers()
    {
    }

    /// <summary>
    /// The type argument T here is the data type used as the dictionary key, but the return value
    /// is cast to T. The cast only works if the worker is itself of type T.
    /// </summary>
    public static T GetWorker<T>()
    {
      Type M_Type = typeof(T);
      BaseSerializer_ManagerWrapper M_WorkerManager = AllBaseSerializerManagers[M_Type];

      return (T)M_WorkerManager.GetFreeWorker();

    }
    public static void RecycleWorker<T>(RecycleableUnit inUnit)
    {
      Type M_Type = typeof(T);
      BaseSerializer_ManagerWrapper M_WorkerManager = AllBaseSerializerManagers[M_Type];

      M_WorkerManager.RecycleWorker(inUnit);
    }



  }
}
