// Part of the stand-in game server: the error reply the real server would give (an ErrorDataPacket whose
// first head is one the client's handlers test, e.g. "NOT FOUND").
using System;

namespace StandInServer
{
  public class Refusal : Exception
  {
    public readonly string Head, Body;

    public Refusal(string head, string body = "")
    {
      Head = head;
      Body = body;
    }
  }
}
