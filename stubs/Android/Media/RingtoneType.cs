// Stand-in for Xamarin.Android's Android.Media.RingtoneType.
namespace Android.Media
{
  public enum RingtoneType
  {
    Ringtone = 1,
    Notification = 2
  }
}
