// Stand-in for Xamarin.Android's Android.App.Notification and its Builder: a notification's texts,
// kept so that NotificationManager can record it.
using Android.Content;

namespace Android.App
{
  /// <summary>
  /// Only title and text are kept; icon, priority, defaults, content intent, auto-cancel and sound
  /// are dropped, unlike Android's builder, which applies them.
  /// </summary>
  public class Notification : Java.Lang.Object
  {
    public const int PriorityLow = -1;

    readonly string title;
    readonly string text;

    Notification(string title, string text)
    {
      this.title = title;
      this.text = text;
    }

    public override string ToString()
    {
      return "Notification{" + title + ": " + text + "}";
    }

    public class Builder : Java.Lang.Object
    {
      string title;
      string text;

      public Builder(Context context)
      {
      }

      public Builder SetSmallIcon(int icon)
      {
        return this;
      }

      public Builder SetContentTitle(string title)
      {
        this.title = title;
        return this;
      }

      public Builder SetContentText(string text)
      {
        this.text = text;
        return this;
      }

      public Builder SetPriority(int pri)
      {
        return this;
      }

      public Builder SetDefaults(NotificationDefaults defaults)
      {
        return this;
      }

      public Builder SetContentIntent(PendingIntent intent)
      {
        return this;
      }

      public Builder SetAutoCancel(bool autoCancel)
      {
        return this;
      }

      public Builder SetSound(Android.Net.Uri sound)
      {
        return this;
      }

      public Notification Build()
      {
        return new Notification(title, text);
      }
    }
  }
}
