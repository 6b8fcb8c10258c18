// Stand-in for Xamarin.Android's Android.App.AlarmType.
namespace Android.App
{
  public enum AlarmType
  {
    ElapsedRealtimeWakeup = 2,
    ElapsedRealtime = 3
  }
}
