// Stand-in for Xamarin.Android's Android.App.PendingIntent: an intent handed out to be started later.
// As on Android, two pending intents of the same kind and request code for the same intent (action,
// data, type, package and component; the extras are not compared) are the same one, and UpdateCurrent
// gives the existing one the new extras.
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
  public sealed class PendingIntent : Java.Lang.Object
  {
    static readonly List<PendingIntent> existing = new List<PendingIntent>();

    readonly string kind;
    readonly int requestCode;
    readonly Intent intent;

    PendingIntent(string kind, int requestCode, Intent intent)
    {
      this.kind = kind;
      this.requestCode = requestCode;
      this.intent = intent;
    }

    public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
    {
      return Get("broadcast", requestCode, intent, flags);
    }

    public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
    {
      return Get("activity", requestCode, intent, flags);
    }

    static PendingIntent Get(string kind, int requestCode, Intent intent, PendingIntentFlags flags)
    {
      lock (existing)
      {
        foreach (PendingIntent pending in existing)
        {
          if (pending.kind == kind && pending.requestCode == requestCode && SameIntent(pending.intent, intent))
          {
            if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
            {
              pending.intent.Extras.Clear();
              foreach (KeyValuePair<string, object> extra in intent.Extras)
              {
                pending.intent.Extras.Add(extra.Key, extra.Value);
              }
            }
            return pending;
          }
        }
        PendingIntent created = new PendingIntent(kind, requestCode, intent);
        existing.Add(created);
        return created;
      }
    }

    static bool SameIntent(Intent a, Intent b)
    {
      return a.Action == b.Action && Equals(a.Data?.ToString(), b.Data?.ToString()) && a.MimeType == b.MimeType
        && a.Package == b.Package && a.Component == b.Component;
    }

    public IntentSender IntentSender
    {
      get { return new IntentSender(intent); }
    }

    public override string ToString()
    {
      return "PendingIntent{" + kind + " " + requestCode + " " + intent + "}";
    }
  }
}
