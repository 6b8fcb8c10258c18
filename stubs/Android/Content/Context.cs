// Stand-in for Xamarin.Android's Android.Content.Context on this machine: its folders sit under the
// user's data folder (LocalApplicationData/PixelDice), its assets are the files next to the program,
// started activities (browser, e-mail, share) are printed rather than opened, and services are bound
// from what PackageManager has installed.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
  public class Context : Java.Lang.Object
  {
    public const string AlarmService = "alarm";
    public const string AudioService = "audio";
    public const string ConnectivityService = "connectivity";
    public const string NotificationService = "notification";

    static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
    static readonly PM.PackageManager packageManager = new PM.PackageManager();

    /// <summary>The app's own folder under the user's data folder, with an optional sub-folder, created if missing.</summary>
    internal static string DataFolder(string sub)
    {
      string folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create), "PixelDice");
      if (!string.IsNullOrEmpty(sub))
      {
        folder = Path.Combine(folder, sub);
      }
      Directory.CreateDirectory(folder);
      return folder;
    }

    public virtual Context ApplicationContext
    {
      get { return Android.App.Application.Context; }
    }

    public virtual string PackageName
    {
      get { return "PixelDice"; }
    }

    public virtual PM.PackageManager PackageManager
    {
      get { return packageManager; }
    }

    public virtual Res.AssetManager Assets
    {
      get { return Res.AssetManager.Instance; }
    }

    /// <summary>The one service of the given name (AlarmService, AudioService, ConnectivityService, NotificationService); null for others.</summary>
    public Java.Lang.Object GetSystemService(string name)
    {
      lock (systemServices)
      {
        Java.Lang.Object service;
        if (!systemServices.TryGetValue(name, out service))
        {
          switch (name)
          {
            case AlarmService: service = new Android.App.AlarmManager(); break;
            case AudioService: service = new Android.Media.AudioManager(); break;
            case ConnectivityService: service = new Android.Net.ConnectivityManager(); break;
            case NotificationService: service = new Android.App.NotificationManager(); break;
            default: return null;
          }
          systemServices.Add(name, service);
        }
        return service;
      }
    }

    /// <summary>The app's private folder "app_" + name, created if missing.</summary>
    public Java.IO.File GetDir(string name, FileCreationMode mode)
    {
      return new Java.IO.File(DataFolder("app_" + name));
    }

    /// <summary>The app's files folder, or its sub-folder of the given type; created if missing.</summary>
    public Java.IO.File GetExternalFilesDir(string type)
    {
      return new Java.IO.File(DataFolder(type == null ? "files" : Path.Combine("files", type)));
    }

    /// <summary>Nothing is opened here: the intent (a link, an e-mail or a share) is printed.</summary>
    public virtual void StartActivity(Intent intent)
    {
      Console.WriteLine("[Android] StartActivity " + intent);
    }

    /// <summary>Connects the service that PackageManager has installed for the intent's action, at once; false when none is installed.</summary>
    public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
    {
      Android.OS.IBinder binder = PM.PackageManager.BindInstalledService(service);
      if (binder == null)
      {
        return false;
      }
      conn.OnServiceConnected(new ComponentName(service.Package, service.Action), binder);
      return true;
    }
  }
}
