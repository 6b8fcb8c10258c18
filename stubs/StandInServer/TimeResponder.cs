// Part of the stand-in game server: answers the time queries the engine's TryToGetADate makes, which a setting
// points at this machine: PIXELDICE_TIME_URL (HTTP GET, one line "dd/MM/yyyy HH:mm:ss" in quotes, UTC) and the
// daytime service on PIXELDICE_DAYTIME_HOST port 13 (a blank line, then "MJD yy-MM-dd HH:mm:ss ..." as the
// NIST servers write it). It listens only where the setting names this machine, on 127.0.0.1, until Stop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServer
{
  public static class TimeResponder
  {
    static readonly List<TcpListener> listeners = new List<TcpListener>();

    public static void Start()
    {
      Uri url = new Uri(Environment.GetEnvironmentVariable("PIXELDICE_TIME_URL") ?? "http://127.0.0.1/Live");
      if (url.Host == "127.0.0.1")
      {
        Listen(url.Port, client =>
        {
          new StreamReader(new NetworkStream(client)).ReadLine();
          string body = "\"" + DateTime.UtcNow.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\"\n";
          return "HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\n\r\n" + body;
        });
      }
      if ((Environment.GetEnvironmentVariable("PIXELDICE_DAYTIME_HOST") ?? "127.0.0.1") == "127.0.0.1")
      {
        Listen(13, client =>
        {
          DateTime now = DateTime.UtcNow;
          int mjd = (int)(now.Date - new DateTime(1858, 11, 17)).TotalDays;
          return "\n" + mjd + " " + now.ToString("yy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + " 00 0 0   0.0 UTC(NIST) *\n";
        });
      }
    }

    public static void Stop()
    {
      lock (listeners)
      {
        listeners.ForEach(listener => listener.Stop());
        listeners.Clear();
      }
    }

    static void Listen(int port, Func<Socket, string> answer)
    {
      TcpListener listener = new TcpListener(IPAddress.Loopback, port);
      try
      {
        listener.Start();
      }
      catch (SocketException e)
      {
        Console.WriteLine("[StandInServer] time on port " + port + " not served: " + e.Message);
        return;
      }
      Console.WriteLine("[StandInServer] time on 127.0.0.1:" + port);
      lock (listeners)
      {
        listeners.Add(listener);
      }
      new Thread(() =>
      {
        while (true)
        {
          Socket accepted;
          try { accepted = listener.AcceptSocket(); }
          catch (Exception) { return; }
          using (Socket client = accepted)
          {
            try
            {
              client.Send(Encoding.ASCII.GetBytes(answer(client)));
              client.Shutdown(SocketShutdown.Both);
            }
            catch (Exception e) when (e is SocketException || e is IOException)
            {
            }
          }
        }
      }) { IsBackground = true }.Start();
    }
  }
}
