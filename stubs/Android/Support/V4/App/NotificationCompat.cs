// Stand-in for the Android support library's NotificationCompat and its Builder (Xamarin.Android.Support.v4):
// the code sets up a builder and never builds it, so it only keeps the calls.
using Android.Content;

namespace Android.Support.V4.App
{
  public static class NotificationCompat
  {
    public const int DefaultAll = -1;

    public class Builder : Java.Lang.Object
    {
      public Builder(Context context)
      {
      }

      public Builder SetAutoCancel(bool autoCancel)
      {
        return this;
      }

      public Builder SetContentIntent(Android.App.PendingIntent intent)
      {
        return this;
      }

      public Builder SetContentTitle(string title)
      {
        return this;
      }

      public Builder SetContentText(string text)
      {
        return this;
      }

      public Builder SetDefaults(int defaults)
      {
        return this;
      }
    }
  }
}
