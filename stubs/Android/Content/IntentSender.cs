// Stand-in for Xamarin.Android's Android.Content.IntentSender: what a PendingIntent hands out to be started.
namespace Android.Content
{
  public sealed class IntentSender : Java.Lang.Object
  {
    internal readonly Intent Intent;

    internal IntentSender(Intent intent)
    {
      Intent = intent;
    }

    public override string ToString()
    {
      return "IntentSender" + Intent;
    }
  }
}
