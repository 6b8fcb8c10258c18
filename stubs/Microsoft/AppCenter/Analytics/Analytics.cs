// Stand-in for App Center Analytics (Microsoft.AppCenter.Analytics): the service is gone, so events
// are recorded locally, on the console, once AppCenter.Start has started Analytics.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
  public static class Analytics
  {
    public static Task<bool> IsEnabledAsync()
    {
      return Task.FromResult(AppCenter.IsStarted(typeof(Analytics)));
    }

    public static void TrackEvent(string name, IDictionary<string, string> properties = null)
    {
      if (!AppCenter.IsStarted(typeof(Analytics)))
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
      Console.WriteLine("[AppCenter] event " + name + " {" + string.Join(", ", values) + "}");
    }
  }
}
