// Stand-in for Xamarin.Android's Android.OS.Build: the device is this machine (its name, its OS
// description and version). The API level is the lowest one whose calls the stand-ins serve
// (ConnectivityManager.GetAllNetworks came with 21).
using System.Runtime.InteropServices;

namespace Android.OS
{
  public static class Build
  {
    public static readonly string Device = System.Environment.MachineName;
    public static readonly string Model = RuntimeInformation.OSDescription;

    public static class VERSION
    {
      public static readonly string Release = System.Environment.OSVersion.Version.ToString();
      public const int SdkInt = 21;
    }
  }
}
