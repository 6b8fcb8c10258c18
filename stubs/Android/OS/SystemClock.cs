// Stand-in for Xamarin.Android's Android.OS.SystemClock: milliseconds since the machine started.
namespace Android.OS
{
  public static class SystemClock
  {
    public static long ElapsedRealtime()
    {
      return System.Environment.TickCount64;
    }
  }
}
