// Stand-in for Xamarin.Android's Android.App.NotificationManager: a posted notification is recorded
// under its id (a later one with the same id replaces it) and printed, not shown.
using System;
using System.Collections.Generic;

namespace Android.App
{
  public class NotificationManager : Java.Lang.Object
  {
    readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification>();

    public void Notify(int id, Notification notification)
    {
      lock (posted)
      {
        posted[id] = notification;
      }
      Console.WriteLine("[Android] Notify " + id + " " + notification);
    }
  }
}
