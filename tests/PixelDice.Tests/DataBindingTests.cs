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

    // A request the game sends (the sub-account login), through the worker the comms' start registers.
    [Fact]
    public void ASubAccountLoginRoundTripsThroughTheWorkerTheGameRegisters()
    {
      InternalSpringDataSerializer.InitializeManagers();

      byte[] bytes = null;
      SpringDataSerializer.GetSerialzerUnit().DoSerialize<Sub_Login>(ref bytes, new Sub_Login { PIXID = "PIX|1234", ATokenID = "token", SubAcc = true, SubAccID = "GOG|me", REG = "", SType = 3 });
      BaseSerializableData back;
      SpringDataSerializer.GetSerialzerUnit().DoDeserialize<Sub_Login>(ref bytes, out back);

      Sub_Login login = (Sub_Login)back;
      Assert.Equal(("PIX|1234", "token", true, "GOG|me", "", 3), (login.PIXID, login.ATokenID, login.SubAcc, login.SubAccID, login.REG, login.SType));

      // A login with no sub-account id and no region set goes out with them empty.
      bytes = null;
      SpringDataSerializer.GetSerialzerUnit().DoSerialize<Sub_Login>(ref bytes, new Sub_Login { PIXID = "PIX|1234", ATokenID = "token", SType = 3 });
      SpringDataSerializer.GetSerialzerUnit().DoDeserialize<Sub_Login>(ref bytes, out back);
      login = (Sub_Login)back;
      Assert.Equal(("", ""), (login.SubAccID, login.REG));
    }

    // The worker registered for a package the game sends (the PixBox package), taken by its data type,
    // writes the package and reads it back.
    [Fact]
    public void TheWorkerTakenByItsDataTypeRoundTripsAPackage()
    {
      InternalSpringDataSerializer.InitializeManagers();

      PixPackage_SerializerWork worker = Assert.IsType<PixPackage_SerializerWork>(InternalSpringDataSerializer.GetWorker<PixPackage>());
      byte[] bytes = worker.Serialize_WithMemory(new PixPackage { SID = "s", PPID = "p", PT = "t", PLOH = "h", PLO = "o" });
      PixPackage back = worker.DeSerialize_WithMemory(ref bytes);
      InternalSpringDataSerializer.RecycleWorker<PixPackage>(worker);
      Assert.Equal(("s", "p", "t", "h", "o"), (back.SID, back.PPID, back.PT, back.PLOH, back.PLO));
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
