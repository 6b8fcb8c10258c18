using System.Collections.Generic;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using Spring.DataBinding.Workers;
using Xunit;

namespace PixelDice.Tests
{
  public class DataBindingTests
  {
    [SerializableClass()]
    public class NeverRegistered : BaseSerializableData
    {
      public string PID = "x";
    }

    [Fact]
    public void CheckPixBoxInboxRoundTripsThroughItsRegisteredWorker()
    {
      InternalSpringDataSerializer.AllBaseSerializerManagers[typeof(Spring.DataBinding.Data.CheckPixBoxInbox)] = (new BaseSerializer_Manager<CheckPixBoxInbox_SerializerWork>().Initialize());

      byte[] bytes = null;
      SpringDataSerializer.GetSerialzerUnit().DoSerialize<CheckPixBoxInbox>(ref bytes, new CheckPixBoxInbox { PID = "PIX-1234" });
      BaseSerializableData back;
      SpringDataSerializer.GetSerialzerUnit().DoDeserialize<CheckPixBoxInbox>(ref bytes, out back);

      Assert.Equal("PIX-1234", ((CheckPixBoxInbox)back).PID);
    }

    [Fact]
    public void ATypeWithNoRegisteredWorkerIsRefused()
    {
      byte[] bytes = null;
      Assert.Throws<KeyNotFoundException>(() =>
        SpringDataSerializer.GetSerialzerUnit().DoSerialize<NeverRegistered>(ref bytes, new NeverRegistered()));
    }
  }
}
