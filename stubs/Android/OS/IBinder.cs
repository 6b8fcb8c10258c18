// Stand-in for Xamarin.Android's Android.OS.IBinder: what a bound service hands its client.
namespace Android.OS
{
  public interface IBinder
  {
  }
}
