// Stand-in for the game's TCP server (Spring.Comms), which is a game's server and can't be had: it listens on
// 127.0.0.1 only and speaks the client's wire form with the game's own data classes, serializer and cipher.
// Each frame is a 4-byte length, a 4-byte packet id and a body under the TCP key; a request body holds "v1",
// the session key, the request's class name and its payload under the general key (Session,
// SessionFinalizeRequest) or under the key the client sent RSA-sealed in SessionFinalizeRequest. A reply is
// the response class under the TCP key with the request's packet id, or an ErrorDataPacket with that id
// negated. The answers themselves are in Accounts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Spring.Comms.Utils;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using Spring.DataBinding.Workers;

namespace StandInServer
{
  public class GameServer
  {
    // The keys of this copy of the client (Spring.Comms.cs, TCP/TCPManager.cs).
    const string TcpKey = "TCP_HASH_KEY_PLACEHOLDER", GeneralKey = "HASH_KEY_PLACEHOLDER";

    // The serializer's worker pools are not thread safe.
    static readonly object SerializerLock = new object();

    readonly TcpListener mListener;
    readonly RSA mRsa = RSA.Create(1024);
    byte[] mTcpKey, mGeneralKey;
    readonly Dictionary<string, byte[]> mSessionKeys = new Dictionary<string, byte[]>();
    readonly Dictionary<string, Func<byte[], byte[]>> mHandlers = new Dictionary<string, Func<byte[], byte[]>>();

    public int Port { get { return ((IPEndPoint)mListener.LocalEndpoint).Port; } }

    public GameServer(int port)
    {
      lock (SerializerLock)
      {
        if (InternalSpringDataSerializer.AllBaseSerializerManagers.Count == 0)
        {
          InternalSpringDataSerializer.InitializeManagers();
        }
      }
      StringCipher.GetRijndaelManaged(TcpKey, ref mTcpKey);
      StringCipher.GetRijndaelManaged(GeneralKey, ref mGeneralKey);
      mListener = new TcpListener(IPAddress.Loopback, port);

      On<Session, SessionResponse>(request =>
      {
        RSAParameters key = mRsa.ExportParameters(false);
        return new SessionResponse { SMO = Convert.ToBase64String(key.Modulus), SEX = Convert.ToBase64String(key.Exponent) };
      });
      On<SessionFinalizeRequest, SessionFinalizeResponse>(request =>
      {
        string cspk = Encoding.UTF8.GetString(mRsa.Decrypt(Convert.FromBase64String(request.CSPK), RSAEncryptionPadding.OaepSHA1));
        byte[] userKey = null;
        StringCipher.GetRijndaelManaged(cspk, ref userKey);
        lock (mSessionKeys)
        {
          mSessionKeys[request.SCOMMKEY] = userKey;
        }
        return new SessionFinalizeResponse { SUCCED = true };
      });
      new Accounts().Register(this);
    }

    public void Start()
    {
      mListener.Start();
      new Thread(() =>
      {
        while (true)
        {
          Socket client;
          try { client = mListener.AcceptSocket(); }
          catch (Exception) { return; }
          new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
      }) { IsBackground = true }.Start();
    }

    public void Stop()
    {
      mListener.Stop();
    }

    /// <summary>
    /// Answers requests of class REQ (the header is the class name) with a RESP built from the request. A
    /// Refusal becomes an error reply.
    /// </summary>
    public void On<REQ, RESP>(Func<REQ, RESP> answer) where REQ : BaseSerializableData where RESP : BaseSerializableData
    {
      mHandlers[typeof(REQ).Name] = payload =>
      {
        REQ request;
        lock (SerializerLock)
        {
          new SerializerUnit().DoDeserialize<REQ>(ref payload, out request);
        }
        return Serialize(answer(request));
      };
    }

    static byte[] Serialize<T>(T reply) where T : BaseSerializableData
    {
      byte[] bytes = null;
      lock (SerializerLock)
      {
        new SerializerUnit().DoSerialize<T>(ref bytes, reply);
      }
      return bytes;
    }

    void Serve(Socket client)
    {
      using (client)
      {
        try
        {
          while (true)
          {
            byte[] head = Receive(client, 8);
            byte[] body = Receive(client, BitConverter.ToInt32(head, 0));
            int id = BitConverter.ToInt32(head, 4);
            byte[] reply;
            try
            {
              reply = Answer(body);
            }
            catch (Refusal refusal)
            {
              ErrorDataPacket error = new ErrorDataPacket();
              error.MsgHeadStacks.Add(refusal.Head);
              error.MsgBodyStacks.Add(refusal.Body);
              reply = Serialize(error);
              id = -id;
            }
            reply = StringCipher.Encrypt(reply, null, ref mTcpKey);
            MemoryStream frame = new MemoryStream();
            frame.Write(BitConverter.GetBytes(reply.Length));
            frame.Write(BitConverter.GetBytes(id));
            frame.Write(reply);
            client.Send(frame.ToArray());
          }
        }
        catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException)
        {
          // The client went away.
        }
      }
    }

    byte[] Answer(byte[] body)
    {
      BinaryReader frame = new BinaryReader(new MemoryStream(StringCipher.Decrypt(body, null, ref mTcpKey)));
      frame.ReadString();
      string session = frame.ReadString();
      string header = frame.ReadString();
      byte[] payload = frame.ReadBytes(frame.ReadInt32());

      byte[] key = mGeneralKey;
      if (header != typeof(Session).Name && header != typeof(SessionFinalizeRequest).Name)
      {
        lock (mSessionKeys)
        {
          if (!mSessionKeys.TryGetValue(session, out key))
          {
            throw new Refusal("NOT CONNECTED TO SERVER");
          }
        }
      }
      Func<byte[], byte[]> handler;
      if (!mHandlers.TryGetValue(header, out handler))
      {
        throw new Refusal("UNKNOWN REQUEST", header);
      }
      return handler(StringCipher.Decrypt(payload, null, ref key));
    }

    static byte[] Receive(Socket client, int count)
    {
      byte[] buffer = new byte[count];
      for (int got = 0; got < count; )
      {
        int n = client.Receive(buffer, got, count - got, SocketFlags.None);
        if (n == 0)
        {
          throw new IOException("closed");
        }
        got += n;
      }
      return buffer;
    }
  }
}
