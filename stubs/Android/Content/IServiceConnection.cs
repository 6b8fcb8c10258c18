// Stand-in for Xamarin.Android's Android.Content.IServiceConnection: told when a bound service connects or goes.
namespace Android.Content
{
  public interface IServiceConnection
  {
    void OnServiceConnected(ComponentName name, Android.OS.IBinder service);

    void OnServiceDisconnected(ComponentName name);
  }
}
