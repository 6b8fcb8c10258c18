// Stand-in for Xamarin.Android's Android.Content.PM.PackageManager: what this machine has installed.
// That is the app itself and the services in InstalledServices, which another stand-in (for example
// a store's billing service) adds by its intent action.
using System;
using System.Collections.Generic;

namespace Android.Content.PM
{
  public class PackageManager : Java.Lang.Object
  {
    /// <summary>The services installed here: intent action to a maker of the service's binder.</summary>
    internal static readonly Dictionary<string, Func<Android.OS.IBinder>> InstalledServices = new Dictionary<string, Func<Android.OS.IBinder>>();

    internal static Android.OS.IBinder BindInstalledService(Intent service)
    {
      Func<Android.OS.IBinder> maker;
      lock (InstalledServices)
      {
        if (service.Action == null || !InstalledServices.TryGetValue(service.Action, out maker))
        {
          return null;
        }
      }
      return maker();
    }

    /// <summary>The installed services that answer the intent's action.</summary>
    public IList<ComponentName> QueryIntentServices(Intent intent, PackageInfoFlags flags)
    {
      List<ComponentName> found = new List<ComponentName>();
      lock (InstalledServices)
      {
        if (intent.Action != null && InstalledServices.ContainsKey(intent.Action))
        {
          found.Add(new ComponentName(intent.Package, intent.Action));
        }
      }
      return found;
    }

    /// <summary>The intent that starts an installed app: only this app is installed, so null for any other package.</summary>
    public Intent GetLaunchIntentForPackage(string packageName)
    {
      if (packageName != Android.App.Application.Context.PackageName)
      {
        return null;
      }
      return new Intent("android.intent.action.MAIN").SetPackage(packageName);
    }
  }
}
