// Stand-in for Firebase Analytics (Xamarin.Firebase.Analytics): an analytics service that can't be
// reached here. Events and screen views are recorded locally, on the console, while collection is enabled.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase.Analytics
{
  public sealed class FirebaseAnalytics : Java.Lang.Object
  {
    static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

    /// <summary>
    /// The id is a new random one each run in this stub, unlike Firebase, which keeps an app's
    /// instance id across launches.
    /// </summary>
    readonly string appInstanceId = Guid.NewGuid().ToString("N");
    bool collectionEnabled = true;

    FirebaseAnalytics()
    {
    }

    public static FirebaseAnalytics GetInstance(Android.Content.Context context)
    {
      return instance;
    }

    public Task<string> AppInstanceId
    {
      get { return Task.FromResult(appInstanceId); }
    }

    public void SetAnalyticsCollectionEnabled(bool enabled)
    {
      collectionEnabled = enabled;
    }

    /// <summary>
    /// The duration is ignored in this stub; Firebase uses it as the shortest engagement before a
    /// session counts.
    /// </summary>
    public void SetMinimumSessionDuration(long milliseconds)
    {
    }

    public void SetCurrentScreen(Android.App.Activity activity, string screenName, string screenClassOverride)
    {
      Record("screen " + screenName);
    }

    public void LogEvent(string name, Android.OS.Bundle parameters)
    {
      List<string> values = new List<string>();
      if (parameters != null)
      {
        foreach (KeyValuePair<string, object> parameter in parameters.Values)
        {
          values.Add(parameter.Key + "=" + parameter.Value);
        }
      }
      Record("event " + name + " {" + string.Join(", ", values) + "}");
    }

    void Record(string what)
    {
      if (collectionEnabled)
      {
        Console.WriteLine("[Firebase] " + what);
      }
    }
  }
}
