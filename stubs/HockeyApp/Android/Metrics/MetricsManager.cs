// Stand-in for HockeyApp's metrics (HockeyApp.Android.Metrics): the service is gone, so events are
// recorded locally, on the console. As with the service, events count only after Register.
using System;
using System.Collections.Generic;

namespace HockeyApp.Android.Metrics
{
  public static class MetricsManager
  {
    static bool registered;

    /// <summary>
    /// The application and identifier are ignored in this stub; HockeyApp uses the identifier to
    /// send the app's sessions and events to its service.
    /// </summary>
    public static void Register(global::Android.App.Application application, string appIdentifier)
    {
      registered = true;
    }

    public static void TrackEvent(string eventName)
    {
      TrackEvent(eventName, null, null);
    }

    public static void TrackEvent(string eventName, IDictionary<string, string> properties)
    {
      TrackEvent(eventName, properties, null);
    }

    public static void TrackEvent(string eventName, IDictionary<string, string> properties, IDictionary<string, Java.Lang.Double> measurements)
    {
      if (!registered)
      {
        return;
      }
      List<string> values = new List<string>();
      if (properties != null)
      {
        foreach (KeyValuePair<string, string> property in properties)
        {
          values.Add(property.Key + "=" + property.Value);
        }
      }
      if (measurements != null)
      {
        foreach (KeyValuePair<string, Java.Lang.Double> measurement in measurements)
        {
          values.Add(measurement.Key + "=" + measurement.Value);
        }
      }
      Console.WriteLine("[HockeyApp] event " + eventName + " {" + string.Join(", ", values) + "}");
    }
  }
}
