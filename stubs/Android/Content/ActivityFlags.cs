// Stand-in for Xamarin.Android's Android.Content.ActivityFlags, with the flags the code sets.
using System;

namespace Android.Content
{
  [Flags]
  public enum ActivityFlags
  {
    ClearTop = 0x4000000,
    NewTask = 0x10000000
  }
}
