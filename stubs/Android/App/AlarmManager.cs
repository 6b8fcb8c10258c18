// Stand-in for Xamarin.Android's Android.App.AlarmManager: alarms are recorded (one per pending
// intent: setting it again replaces the earlier one, as on Android) and printed; nothing fires them.
using System;
using System.Collections.Generic;

namespace Android.App
{
  public class AlarmManager : Java.Lang.Object
  {
    public const long IntervalHour = 3600000L;
    public const long IntervalDay = 86400000L;

    readonly Dictionary<PendingIntent, string> alarms = new Dictionary<PendingIntent, string>();

    public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
    {
      Record(operation, type + " at " + triggerAtMillis);
    }

    public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
    {
      Record(operation, type + " at " + triggerAtMillis + " every " + intervalMillis);
    }

    public void Cancel(PendingIntent operation)
    {
      lock (alarms)
      {
        alarms.Remove(operation);
      }
      Console.WriteLine("[Android] alarm cancelled " + operation);
    }

    void Record(PendingIntent operation, string when)
    {
      lock (alarms)
      {
        alarms[operation] = when;
      }
      Console.WriteLine("[Android] alarm " + when + " ms " + operation);
    }
  }
}
