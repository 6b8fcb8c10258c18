// Stand-in for Xamarin.Android's Android.Content.PM.PackageInfoFlags.
using System;

namespace Android.Content.PM
{
  [Flags]
  public enum PackageInfoFlags
  {
    Services = 4
  }
}
