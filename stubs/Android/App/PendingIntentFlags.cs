// Stand-in for Xamarin.Android's Android.App.PendingIntentFlags.
using System;

namespace Android.App
{
  [Flags]
  public enum PendingIntentFlags
  {
    UpdateCurrent = 0x8000000
  }
}
