// Stand-in for Xamarin.Android's Android.App.NotificationManager: a posted notification is printed, not shown.
using System;

namespace Android.App
{
  public class NotificationManager : Java.Lang.Object
  {
    public void Notify(int id, Notification notification)
    {
      Console.WriteLine("[Android] Notify " + id + " " + notification);
    }
  }
}
