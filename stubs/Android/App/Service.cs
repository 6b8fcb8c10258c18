// Stand-in for Xamarin.Android's Android.App.Service: the base of a service.
using Android.Content;

namespace Android.App
{
  public abstract class Service : Context
  {
    public abstract Android.OS.IBinder OnBind(Intent intent);

    /// <summary>Called when memory runs low; the base does nothing, as Android's does.</summary>
    public virtual void OnTrimMemory(TrimMemory level)
    {
    }
  }
}
