/*
 * Tests the comms layer against a TcpListener on the loopback address that plays the server by
 * hand, and supplies the helpers that BrasaVelTests uses too. Connect points the SpringCommManager
 * singleton at the listener and Handshake runs the session exchange. Each test then alternates
 * Read, which takes one request frame apart and checks its header, with Reply, which writes a
 * frame back under the packet id from Read, negated for an error. Replies reach callbacks only
 * when PumpAndDump runs, so tests pump in polling loops. The tests share one singleton and Stop
 * disconnects it before stopping the listener, so tests run one at a time.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Spring.Comms;
using Spring.Comms.Utils;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using Xunit;

// SpringCommManager and the serializer's worker pools are process-wide singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PixelDice.Tests
{
  public class CommsTests
  {
    // The keys of this copy (Spring.Comms.cs, TCP/TCPManager.cs, SessionResponseHandler.cs).
    internal const string TcpKey = "TCP_HASH_KEY_PLACEHOLDER", GeneralKey = "HASH_KEY_PLACEHOLDER", Cspk = "YOUR_COMMUNICATION_KEY";

    [Fact]
    public void TheCipherRoundTripsWholeBlocksOf256Bits()
    {
      // The key starts null; GetRijndaelManaged fills it through ref, and the same array then goes
      // to Encrypt and Decrypt.
      byte[] key = null;
      RijndaelManaged rijn = StringCipher.GetRijndaelManaged(GeneralKey, ref key);
      byte[] plain = Encoding.UTF8.GetBytes("thirty-three bytes of plain text!");

      byte[] sealedBytes = StringCipher.Encrypt(plain, rijn, ref key);
      byte[] back = StringCipher.Decrypt(sealedBytes, rijn, ref key);

      // 33 bytes round up to two 32-byte blocks, 64 bytes sealed; decryption gives all 64 back,
      // the last 31 being zeros, with no padding removed.
      Assert.Equal(64, sealedBytes.Length);
      Assert.Equal(plain, back[..33]);
      Assert.All(back[33..], b => Assert.Equal(0, b));
      // The string overloads take the pass phrase directly and round-trip the whole text.
      Assert.Equal("some text", StringCipher.Decrypt(StringCipher.Encrypt("some text", GeneralKey), GeneralKey));
    }

    // A finalize the server answers with SUCCED false leaves the client out of session; it asks for a
    // new session, and the server's next finalize connects it.
    [Fact]
    public void ASessionTheServerDoesNotFinalizeIsNotConnectedAndTheClientStartsAnother()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = Listen();
      try
      {
        using Socket client = Connect(server);
        SpringCommManager.Singleton.StartSession();
        RSAParameters key = rsa.ExportParameters(false);
        // The public key goes out as base64 modulus and exponent, and the same reply serves both
        // sessions.
        SessionResponse keyReply = new SessionResponse { SMO = Convert.ToBase64String(key.Modulus), SEX = Convert.ToBase64String(key.Exponent) };
        Reply(client, Read(client, "Session", GeneralKey, out Session session), keyReply);
        Reply(client, Read(client, "SessionFinalizeRequest", GeneralKey, out SessionFinalizeRequest finalize), new SessionFinalizeResponse { SUCCED = false });

        // The refused finalize makes the client start a new Session, and it stays unconnected
        // meanwhile.
        int id = Read(client, "Session", GeneralKey, out session);
        Assert.False(SpringCommManager.Singleton.IsSessionConnected);
        Reply(client, id, keyReply);
        Reply(client, Read(client, "SessionFinalizeRequest", GeneralKey, out finalize), new SessionFinalizeResponse { SUCCED = true });
        // The client connects on its own after the reply, so the test polls for up to five
        // seconds.
        for (int i = 0; i < 100 && !SpringCommManager.Singleton.IsSessionConnected; i++) System.Threading.Thread.Sleep(50);
        Assert.True(SpringCommManager.Singleton.IsSessionConnected);
      }
      finally { Stop(server); }
    }

    [Fact]
    public void AnErrorReplyReachesTheRequestsCallbackAsAnErrorDataPacket()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = Listen();
      try
      {
        using Socket client = Connect(server);
        Handshake(client, rsa);
        object answer = null;
        // The call returns true with the session up, and its callback keeps whatever reply object
        // arrives.
        Assert.True(SpringCommManager.Singleton.LoginWithSubAccount("token", SocialType.None, r => answer = r));

        int id = Read(client, "Sub_Login", Cspk, out Sub_Login login);
        Assert.Equal("token", login.ATokenID);
        ErrorDataPacket error = new ErrorDataPacket();
        error.MsgHeadStacks.Add("NOT FOUND");
        // The negated id ties the error to the Sub_Login request and marks it as an error.
        Reply(client, -id, error);

        for (int i = 0; i < 100 && answer == null; i++)
        {
          System.Threading.Thread.Sleep(50);
          SpringCommManager.Singleton.PumpAndDump();
        }
        Assert.Equal("NOT FOUND", Assert.IsType<ErrorDataPacket>(answer).MsgHeadStacks[0]);
      }
      finally { Stop(server); }
    }

    // A reply of some kilobytes that a slow link delivers bit by bit over a few seconds: the data
    // waiting to be read is no sign that the server went away.
    [Fact]
    public void AReplyThatArrivesSlowlyReachesTheRequestsCallback()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = Listen();
      try
      {
        using Socket client = Connect(server);
        // NoDelay makes each one-byte Send go out on its own, so the client really sees the reply
        // trickle in.
        client.NoDelay = true;
        Handshake(client, rsa);
        object answer = null;
        Assert.True(SpringCommManager.Singleton.LoginWithSubAccount("token", SocialType.None, r => answer = r));

        int id = Read(client, "Sub_Login", Cspk, out Sub_Login login);
        string token = new string('t', 5000);
        // At 500 microseconds a byte, a body of over 5000 bytes takes more than two and a half
        // seconds to arrive.
        Reply(client, id, new Sub_LoginResponse { PIXID = "PIX|1234", ATOK = token }, 500);

        // 200 rounds of 50 ms, ten seconds, leave room for the slow delivery.
        for (int i = 0; i < 200 && answer == null; i++)
        {
          System.Threading.Thread.Sleep(50);
          SpringCommManager.Singleton.PumpAndDump();
        }
        Assert.Equal(token, Assert.IsType<Sub_LoginResponse>(answer).ATOK);

        // The server closing the connection still ends it.
        client.Shutdown(SocketShutdown.Both);
        // The client learns of the closed socket on its own, so the test polls IsSessionConnected.
        for (int i = 0; i < 100 && SpringCommManager.Singleton.IsSessionConnected; i++) System.Threading.Thread.Sleep(50);
        Assert.False(SpringCommManager.Singleton.IsSessionConnected);
      }
      finally { Stop(server); }
    }

    // Of the two packages the inbox holds, the listener could not handle one: only the other is
    // confirmed, and the unhandled one stays on the server for a later check.
    [Fact]
    public void AnInboxPackageTheListenerCouldNotHandleIsNotConfirmed()
    {
      using RSA rsa = RSA.Create(1024);
      TcpListener server = Listen();
      // The listener joins the pix box singleton and is removed in the finally block, so later
      // tests don't reach it.
      InboxListener listener = new InboxListener();
      Spring.Comms.Interface.SpringPixBoxIntefaceManager.Singleton.AddInterface(listener);
      try
      {
        using Socket client = BrasaVelTests.LogIn(server, rsa);
        SpringCommManager.Singleton.CheckInbox();
        int id = Read(client, "GetPixBoxInbox", Cspk, out GetPixBoxInbox check);
        Reply(client, id, new GetPixBoxInboxResponse { PMSG = new System.Collections.Generic.List<PixPackage> { new PixPackage { PPID = "unhandled" }, new PixPackage { PPID = "handled" } } });
        // The confirmation goes out only after a pump, so pumping continues until bytes wait on
        // the socket.
        for (int i = 0; i < 100 && client.Available == 0; i++)
        {
          System.Threading.Thread.Sleep(50);
          SpringCommManager.Singleton.PumpAndDump();
        }
        Read(client, "ConfirmPixBoxInbox", Cspk, out ConfirmPixBoxInbox confirm);
        // Only the package that MsgRecieved accepted is confirmed.
        Assert.Equal(new[] { "handled" }, confirm.MSGRec.ConvertAll(p => p.PPID));
      }
      finally
      {
        Spring.Comms.Interface.SpringPixBoxIntefaceManager.Singleton.PixBoxList.Remove(listener);
        Stop(server);
      }
    }

    /// <summary>
    /// Accepts only the package whose PPID is handled; every other callback reports success or does
    /// nothing.
    /// </summary>
    class InboxListener : Spring.Comms.Interface.SpringPixBoxInteface
    {
      public bool MsgRecieved(PixPackage inPixMsg) => inPixMsg.PPID == "handled";
      public bool MsgSent(string inMID, string inCOID) => true;
      public bool RequestRecieved(PixPackage inPixMsg) => true;
      public bool RequestFullfiled(PixPackage inPixMsg) => true;
      public void MsgSentFailed() { }
    }

    internal static TcpListener Listen()
    {
      // Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
      TcpListener server = new TcpListener(IPAddress.Loopback, 0);
      server.Start();
      return server;
    }

    internal static Socket Connect(TcpListener server)
    {
      int port = ((IPEndPoint)server.LocalEndpoint).Port;
      // Initialize and ForceDisconnect clear whatever the singleton kept from an earlier test.
      SpringCommManager.Singleton.Initialize();
      SpringCommManager.Singleton.ForceDisconnect();
      // A listener started and stopped at once leaves a port that nothing listens on, so
      // StartConnection must report failure there before it succeeds on the real port.
      TcpListener closed = Listen();
      int closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
      closed.Stop();
      Assert.False(SpringCommManager.Singleton.StartConnection("127.0.0.1", closedPort));
      Assert.True(SpringCommManager.Singleton.StartConnection("127.0.0.1", port));
      Socket client = server.AcceptSocket();
      // A ten-second timeout makes a Receive with no data throw instead of hanging the test.
      client.ReceiveTimeout = 10000;
      return client;
    }

    internal static void Stop(TcpListener server)
    {
      // The client side is dropped before the listener stops.
      SpringCommManager.Singleton.ForceDisconnect();
      server.Stop();
    }

    // Session -> SessionResponse (the RSA key), SessionFinalizeRequest (CSPK under it) -> SessionFinalizeResponse.
    internal static void Handshake(Socket client, RSA rsa)
    {
      SpringCommManager.Singleton.StartSession();
      int id = Read(client, "Session", GeneralKey, out Session session);
      // The client's session key must be set, and the finalize must echo it.
      Assert.False(string.IsNullOrEmpty(session.SCOMMKEY));
      RSAParameters key = rsa.ExportParameters(false);
      Reply(client, id, new SessionResponse { SMO = Convert.ToBase64String(key.Modulus), SEX = Convert.ToBase64String(key.Exponent) });

      id = Read(client, "SessionFinalizeRequest", GeneralKey, out SessionFinalizeRequest finalize);
      Assert.Equal(session.SCOMMKEY, finalize.SCOMMKEY);
      // CSPK is Cspk encrypted with the RSA public key under OAEP with SHA-1, so the private key
      // gets it back.
      Assert.Equal(Cspk, Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(finalize.CSPK), RSAEncryptionPadding.OaepSHA1)));
      Reply(client, id, new SessionFinalizeResponse { SUCCED = true });

      for (int i = 0; i < 100 && !SpringCommManager.Singleton.IsSessionConnected; i++) System.Threading.Thread.Sleep(50);
    }

    // Reads one frame the client sent: length, packet id, then under the TCP key "v1", the session key,
    // the header and the payload under the given key.
    internal static int Read<T>(Socket client, string header, string payloadKey, out T request) where T : BaseSerializableData
    {
      // Eight bytes: the body length, then the packet id, each a 32-bit int in the byte order
      // BitConverter uses on this machine.
      byte[] head = Receive(client, 8);
      byte[] body = Receive(client, BitConverter.ToInt32(head, 0));
      BinaryReader frame = new BinaryReader(new MemoryStream(Decrypt(body, TcpKey)));
      Assert.Equal("v1", frame.ReadString());
      // The session key is read past and not checked.
      frame.ReadString();
      Assert.Equal(header, frame.ReadString());
      // The payload is an int32 length followed by that many bytes under the second key: Cspk once
      // a session is up, the general key during the session exchange.
      byte[] payload = Decrypt(frame.ReadBytes(frame.ReadInt32()), payloadKey);
      SpringDataSerializer.GetSerialzerUnit().DoDeserialize<T>(ref payload, out request);
      // The id is returned for the reply; negating it answers with an error.
      return BitConverter.ToInt32(head, 4);
    }

    // With a gap (in microseconds), the body goes out one byte at a time, as a slow link delivers it.
    internal static void Reply<T>(Socket client, int id, T reply, int gap = 0) where T : BaseSerializableData
    {
      byte[] body = null;
      SpringDataSerializer.GetSerialzerUnit().DoSerialize<T>(ref body, reply);
      byte[] key = null;
      // Only the TCP key seals a reply, and its body is just the serialized data, with none of the
      // version, session key or header that requests carry.
      body = StringCipher.Encrypt(body, StringCipher.GetRijndaelManaged(TcpKey, ref key), ref key);
      // Length and id go first, in the layout Read expects.
      client.Send(BitConverter.GetBytes(body.Length));
      client.Send(BitConverter.GetBytes(id));
      if (gap == 0)
      {
        client.Send(body);
        return;
      }
      System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
      for (int i = 0; i < body.Length; i++)
      {
        client.Send(body, i, 1, SocketFlags.None);
        // Busy-waits until the next byte's time; with a gap of 500, the byte at index 10 goes out
        // no earlier than 5000 microseconds after the start.
        while (clock.Elapsed.TotalMicroseconds < (i + 1) * gap) { }
      }
    }

    static byte[] Decrypt(byte[] data, string passPhrase)
    {
      byte[] key = null;
      // Each call builds its own cipher and key from the pass phrase.
      return StringCipher.Decrypt(data, StringCipher.GetRijndaelManaged(passPhrase, ref key), ref key);
    }

    static byte[] Receive(Socket client, int count)
    {
      byte[] buffer = new byte[count];
      // Receive may return fewer bytes than asked, so the loop runs until count bytes are in; zero
      // means the peer closed, which fails the test.
      for (int got = 0; got < count; )
      {
        int n = client.Receive(buffer, got, count - got, SocketFlags.None);
        Assert.True(n > 0, "the client closed the connection");
        got += n;
      }
      return buffer;
    }
  }
}
