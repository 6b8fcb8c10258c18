/*
 * Runs one serialization or deserialization by borrowing a worker for the static type T from
 * InternalSpringDataSerializer.AllBaseSerializerManagers, calling it, and handing it back through
 * RecycleWorker. Every method returns this, so calls can be chained on one unit. The overloads
 * differ in how failure surfaces: some rethrow a fixed-message Exception, some let the worker's
 * exception through, and the bool-out forms report false instead of throwing.
 */
using System;
using Spring.DataBinding.Workers;
namespace Spring.DataBinding
{
  public  class SerializerUnit
  {
    /// <summary>
    /// The manager lookup uses typeof(T), not the runtime type of the argument; the cast to T sits
    /// inside the try, so a mismatched object also ends in the wrapped exception.
    /// </summary>
    public SerializerUnit DoSerialize<T>(ref byte[] outStream, BaseSerializableData inClassToDesrialize) where T:BaseSerializableData
    {
      BaseSerializer_ManagerWrapper M_Workers = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(T)];
      BaseSerializerWorker<T> mWorker = (BaseSerializerWorker<T>)M_Workers.GetFreeWorker();

   
      try
      {
        mWorker.Serialize_WithMemory(ref outStream, (T)inClassToDesrialize);

      }
      catch (Exception)
      {
        // The original exception is not attached, so only this message reaches the caller.
        throw new Exception("BASE SERIALIZABLE DATA::SERIALIZABLE DATA");
      }

      M_Workers.RecycleWorker(mWorker);
      return this;
    }
    public SerializerUnit DoDeserialize<T>(ref byte[] outStream, out BaseSerializableData outClassToDesrialize) where T : BaseSerializableData
    {
      BaseSerializer_ManagerWrapper M_Workers = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(T)];
      BaseSerializerWorker<T> mWorker = (BaseSerializerWorker<T>)M_Workers.GetFreeWorker();

      outClassToDesrialize = mWorker.DeSerialize_WithMemory(ref outStream);

      M_Workers.RecycleWorker(mWorker);
      return this;
    }















    /// <summary>
    /// Works like the wrapped overload and also passes out the inLength value that the worker's
    /// Serialize_WithMemory sets.
    /// </summary>
    public SerializerUnit DoSerialize<T>(ref byte[] outStream, T inClassToDesrialize, out int inLength)
    {
      BaseSerializer_ManagerWrapper M_Workers =InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(T)];
      BaseSerializerWorker<T> mWorker = (BaseSerializerWorker<T>)M_Workers.GetFreeWorker();

      try
      {
        mWorker.Serialize_WithMemory(ref outStream, inClassToDesrialize, out inLength);

      }catch (Exception)
      {
        throw new Exception("[Error][DoDeserialize]");
      }

      M_Workers.RecycleWorker(mWorker);

      return this;
    }

    /// <summary>
    /// There is no try block, so any worker exception reaches the caller unchanged.
    /// </summary>
    public SerializerUnit DoSerialize<T>(ref byte[] outStream, T inClassToDesrialize)
    {
      BaseSerializer_ManagerWrapper M_Workers =  InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(T)];
      BaseSerializerWorker<T> mWorker = (BaseSerializerWorker<T>)M_Workers.GetFreeWorker();

      mWorker.Serialize_WithMemory(ref outStream, inClassToDesrialize);

      M_Workers.RecycleWorker(mWorker);

      return this;
    }

    public SerializerUnit DoDeserialize<T>(ref byte[] outStream, out T outClassToDesrialize)
    {
      BaseSerializer_ManagerWrapper M_Workers = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(T)];
      BaseSerializerWorker<T> mWorker = (BaseSerializerWorker<T>)M_Workers.GetFreeWorker();

      outClassToDesrialize = mWorker.DeSerialize_WithMemory(ref outStream);

      M_Workers.RecycleWorker(mWorker);

      return this;
    }

    public SerializerUnit DoSerialize<T>(ref byte[] outStream, T inClassToDesrialize, out bool outSucceded)
    {
      BaseSerializer_ManagerWrapper M_Workers = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(T)];
      outSucceded = true;


      BaseSerializerWorker<T> mWorker = (BaseSerializerWorker<T>)M_Workers.GetFreeWorker();
      // A null worker means none was handed out; the call reports false and skips serializing.
      if (mWorker == null)
      {
        outSucceded = false;
        return this;
      }

      try
      {
        mWorker.Serialize_WithMemory(ref outStream, inClassToDesrialize);
      }
      catch
      {
        // Failure shows only through outSucceded, and the worker is still recycled below.
        outSucceded = false;
      }

      if(mWorker != null) M_Workers.RecycleWorker(mWorker);

      return this;
    }

    public SerializerUnit DoDeserialize<T>(ref byte[] outStream, out T outClassToDesrialize, out bool outSucceded)
    {
      BaseSerializer_ManagerWrapper M_Workers = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(T)];
      outSucceded = true;

      // if fail
      BaseSerializerWorker<T> mWorker = (BaseSerializerWorker<T>)M_Workers.GetFreeWorker();
      if (mWorker == null)
      {
        outSucceded = false;
        // An out parameter must be assigned on every return path, hence default(T) here and in the
        // catch.
        outClassToDesrialize = default(T);
        return this;
      }

      try
      {
        outClassToDesrialize = mWorker.DeSerialize_WithMemory(ref outStream);
      }
      catch
      {
        outClassToDesrialize = default(T);
        outSucceded = false;
      }

      if (mWorker != null) M_Workers.RecycleWorker(mWorker);

      return this;
    }
    
  }
}
