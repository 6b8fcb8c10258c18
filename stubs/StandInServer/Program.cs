// The stand-in game server's start: `dotnet run --project stubs/StandInServer` serves the game's requests on
// 127.0.0.1, on the port PIXELDICE_SERVER_PORT names (the same setting the game's AdminCommManager reads;
// default 7400), and the time queries (TimeResponder), until it is stopped.
using System;
using System.Threading;

namespace StandInServer
{
  public static class Program
  {
    public const int DefaultPort = 7400;

    public static void Main(string[] args)
    {
      string port = Environment.GetEnvironmentVariable("PIXELDICE_SERVER_PORT");
      GameServer server = new GameServer(string.IsNullOrEmpty(port) ? DefaultPort : int.Parse(port));
      server.Start();
      Console.WriteLine("[StandInServer] game server on 127.0.0.1:" + server.Port);
      TimeResponder.Start();
      Thread.Sleep(Timeout.Infinite);
    }
  }
}
