// Stand-in for Xamarin.Android's Android.Util.Log: writes the line to the console, as logcat shows it
// ("D/tag: message").
using System;

namespace Android.Util
{
  public static class Log
  {
    public static void Verbose(string tag, string msg)
    {
      Console.WriteLine("V/" + tag + ": " + msg);
    }

    public static void Debug(string tag, string msg)
    {
      Console.WriteLine("D/" + tag + ": " + msg);
    }

    public static void Info(string tag, string msg)
    {
      Console.WriteLine("I/" + tag + ": " + msg);
    }

    public static void Error(string tag, string msg)
    {
      Console.WriteLine("E/" + tag + ": " + msg);
    }
  }
}
