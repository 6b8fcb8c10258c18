using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SEngine;
using SEngine.Objects;
using Xunit;

namespace PixelDice.Tests
{
  public class SEngineTests
  {
    static byte[] Tamper(byte[] saved)
    {
      saved[0] ^= 0x10;
      return saved;
    }

    [Fact]
    public void ObfuscatorsKeepTheirValueAndCatchATamperedSave()
    {
      var intSave = new MemoryStream();
      new NumberObfiscatorV1(1234).SaveObfiscator(new BinaryWriter(intSave));
      var longSave = new MemoryStream();
      var saved = new Longfiscator_V1(new Random(2));
      saved.ForceSetNewValue(5000000000L);
      saved.SaveObfiscator(new BinaryWriter(longSave));

      var number = new NumberObfiscatorV1(new Random(1));
      Assert.True(number.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(intSave.ToArray()))));
      Assert.Equal(1234, number.SmartGetValue(false, -1));
      Assert.False(number.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(Tamper(intSave.ToArray())))));
      Assert.Equal(-1, number.SmartGetValue(false, -1));

      var big = new Longfiscator_V1(new Random(1));
      Assert.True(big.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(longSave.ToArray()))));
      Assert.Equal(5000000000L, big.SmartGetValue(false, -1));
      Assert.False(big.LoadObfiscatorValuesFromFile(new BinaryReader(new MemoryStream(Tamper(longSave.ToArray())))));
    }

    [Fact]
    public void ARecordWrittenByWriterReadsBackThroughReader()
    {
      var writer = new Writer("", false);
      writer.WriteInt("gold", 250);
      writer.WriteFloat("gold", 1.5f);
      writer.WriteString("hero", "Knight");
      new NumberObfiscatorV1(77).SaveObfiscator(writer);

      var reader = new Reader();
      reader.FromString(writer.PrepareAndGetDataToWrite());
      int gold = 0;
      float speed = 0;
      string hero = null;
      Assert.Equal(Reader.ERROR_CODE.SUCCESS, reader.ReadInt("gold", ref gold));
      Assert.Equal(Reader.ERROR_CODE.SUCCESS, reader.ReadFloat("gold", ref speed));
      Assert.Equal(Reader.ERROR_CODE.SUCCESS, reader.ReadString("hero", ref hero));
      Assert.Equal((250, 1.5f, "Knight"), (gold, speed, hero));
      Assert.Equal(77, new NumberObfiscatorV1(reader).SmartGetValue(false, -1));
      Assert.Equal(Reader.ERROR_CODE.NO_KEY_FOUND, reader.ReadInt("missing", ref gold));
    }

    static Task<(string error, DateTime date)> QueryDate(int port)
    {
      Environment.SetEnvironmentVariable("PIXELDICE_TIME_URL", "http://127.0.0.1:" + port + "/Live");
      var done = new TaskCompletionSource<(string, DateTime)>();
      new TryToGetADate((error, date) => done.TrySetResult((error, date)), true);
      return done.Task;
    }

    // Synchronous: an awaiting test hands the tests after it to another thread, and MonoGame runs on the
    // thread that first used it.
    [Fact]
    public void DateQueryReadsTheTimeServiceAndReportsWhenNothingAnswers()
    {
      var server = new TcpListener(IPAddress.Loopback, 0);
      server.Start();
      int port = ((IPEndPoint)server.LocalEndpoint).Port;
      var responder = Task.Run(() =>
      {
        using (var client = server.AcceptTcpClient())
        {
          var stream = client.GetStream();
          stream.Read(new byte[4096], 0, 4096);
          string body = "\"31/01/2024 23:59:59\"\n";
          byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
          stream.Write(reply, 0, reply.Length);
        }
      });

      var answered = QueryDate(port).Result;
      server.Stop();
      responder.Wait();
      Assert.Equal(string.Empty, answered.error);
      Assert.Equal(new DateTime(2024, 1, 31, 23, 59, 59), answered.date);

      var unanswered = QueryDate(port).Result;
      Assert.NotEqual(string.Empty, unanswered.error);
    }
  }
}
