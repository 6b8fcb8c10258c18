using System.Collections.Generic;

namespace Spring.DataBinding
{
  /// <summary>
  /// SPRING DATASERIALIZERS WILL BE USED TO SERIALIZE AND DESERIALIZE DATA AS REQUIRED, INITIALIZE THIS IN AN APPROPRIATE THREAD.
  /// </summary>
  public class SpringDataSerializer
  {

    /// <summary>
    /// To instantiate a singleton. Invokation of this is done anywhere, but the first invokation needs to be made on the main thread.
    /// </summary>
    public static SpringDataSerializer Instance { get { return mInstance; } }
    static SpringDataSerializer mInstance = new SpringDataSerializer();


    /// <summary>
    /// Pooling with a plain Queue and no lock assumes every call comes from a single thread.
    /// </summary>
    static Queue<SerializerUnit> mPoolOfSerializerUnits = new Queue<SerializerUnit>(1000);


    /// <summary>
    /// When a serialized unit pool is done with, return this to the main object pool.
    /// </summary>
    /// <param name="inUnit"></param>
    public static void RecycleSerialzerUnit(SerializerUnit inUnit)
    {
      mPoolOfSerializerUnits.Enqueue(inUnit);
    }
    /// <summary>
    /// Request an instance of the serialization unit.
    /// </summary>
    /// <returns></returns>
    public static SerializerUnit GetSerialzerUnit()
    {
      // When the pool is empty a new unit is made, so callers always get a unit back.
      if (mPoolOfSerializerUnits.Count > 0)
      {
        return mPoolOfSerializerUnits.Dequeue();
      }
      return new SerializerUnit();
    }

    /// <summary>
    /// Use this to initialize pools - Invoke this only in the main thread.
    /// </summary>
    public static void Initialize()
    {
      for (int i = 0; i < 1000; i++)
      {
        mPoolOfSerializerUnits.Enqueue(new SerializerUnit());
      }
    }

  }
}
