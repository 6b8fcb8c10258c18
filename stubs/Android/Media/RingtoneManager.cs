// Stand-in for Xamarin.Android's Android.Media.RingtoneManager: the default sounds are named by
// Android's settings URIs; nothing plays them here.
namespace Android.Media
{
  public static class RingtoneManager
  {
    public static Android.Net.Uri GetDefaultUri(RingtoneType type)
    {
      return Android.Net.Uri.Parse(type == RingtoneType.Notification ? "content://settings/system/notification_sound" : "content://settings/system/ringtone");
    }
  }
}
