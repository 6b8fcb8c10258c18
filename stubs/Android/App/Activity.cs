// Stand-in for Xamarin.Android's Android.App.Activity: the host's screen. There is no Android here,
// so what it would start is printed, and an activity started for a result ends cancelled (there is
// no screen for the user to finish it on) and is handed back to OnActivityResult.
using System;
using Android.Content;

namespace Android.App
{
  public class Activity : Context
  {
    readonly Android.Views.Window window = new Android.Views.Window();

    public Application Application
    {
      get { return Application.Instance; }
    }

    public Android.Views.Window Window
    {
      get { return window; }
    }

    public void StartIntentSenderForResult(IntentSender intent, int requestCode, Intent fillInIntent, ActivityFlags flagsMask, ActivityFlags flagsValues, int extraFlags)
    {
      Console.WriteLine("[Android] StartIntentSenderForResult " + requestCode + " " + intent);
      OnActivityResult(requestCode, Result.Canceled, null);
    }

    public void StartActivityForResult(Intent intent, int requestCode)
    {
      Console.WriteLine("[Android] StartActivityForResult " + requestCode + " " + intent);
      OnActivityResult(requestCode, Result.Canceled, null);
    }

    /// <summary>Gets the result of an activity started for one; the base does nothing, as Android's does.</summary>
    protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
    {
    }

    public virtual void OnBackPressed()
    {
      Console.WriteLine("[Android] OnBackPressed");
    }

    public virtual void FinishAffinity()
    {
      Console.WriteLine("[Android] FinishAffinity");
    }
  }
}
