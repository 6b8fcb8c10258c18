// Stand-in for Microsoft App Center (Microsoft.AppCenter): the service is gone. Start records which of
// its services (Analytics, Crashes) the app started; those are then enabled.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
  public static class AppCenter
  {
    static readonly HashSet<Type> started = new HashSet<Type>();

    public static void Start(string appSecret, params Type[] services)
    {
      lock (started)
      {
        started.UnionWith(services);
      }
      Console.WriteLine("[AppCenter] started " + string.Join(", ", (object[])services));
    }

    internal static bool IsStarted(Type service)
    {
      lock (started)
      {
        return started.Contains(service);
      }
    }
  }
}
