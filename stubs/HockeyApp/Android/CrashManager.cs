// Stand-in for HockeyApp's crash reporting (HockeyApp.Android): the service is gone, so registering
// only records that it was asked for.
using System;

namespace HockeyApp.Android
{
  public static class CrashManager
  {
    public static void Register(global::Android.App.Activity activity, string appIdentifier)
    {
      Console.WriteLine("[HockeyApp] crash reporting registered " + appIdentifier);
    }
  }
}
