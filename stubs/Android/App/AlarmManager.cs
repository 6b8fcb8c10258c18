// Stand-in for Xamarin.Android's Android.App.AlarmManager: alarms are printed; nothing fires them.
using System;

namespace Android.App
{
  /// <summary>
  /// No alarm is kept, so Cancel only prints, unlike Android, which removes matching alarms.
  /// </summary>
  public class AlarmManager : Java.Lang.Object
  {
    public const long IntervalHour = 3600000L;
    public const long IntervalDay = 86400000L;

    public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
    {
      Console.WriteLine("[Android] alarm " + type + " at " + triggerAtMillis + " ms " + operation);
    }

    public void SetInexactRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
    {
      Console.WriteLine("[Android] alarm " + type + " at " + triggerAtMillis + " every " + intervalMillis + " ms " + operation);
    }

    public void Cancel(PendingIntent operation)
    {
      Console.WriteLine("[Android] alarm cancelled " + operation);
    }
  }
}
