// Stand-in for Xamarin.Android's Android.App.Result: the result code of an activity.
namespace Android.App
{
  public enum Result
  {
    Canceled = 0
  }
}
