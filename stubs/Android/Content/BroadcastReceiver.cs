// Stand-in for Xamarin.Android's Android.Content.BroadcastReceiver: the base of a receiver of broadcasts.
namespace Android.Content
{
  public abstract class BroadcastReceiver : Java.Lang.Object
  {
    public abstract void OnReceive(Context context, Intent intent);
  }
}
