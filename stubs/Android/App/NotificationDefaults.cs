// Stand-in for Xamarin.Android's Android.App.NotificationDefaults.
using System;

namespace Android.App
{
  [Flags]
  public enum NotificationDefaults
  {
    Vibrate = 2
  }
}
