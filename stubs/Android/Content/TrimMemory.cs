// Stand-in for Xamarin.Android's Android.Content.TrimMemory: the level handed to OnTrimMemory. The
// code only passes it on, and nothing here sends one.
namespace Android.Content
{
  public enum TrimMemory
  {
  }
}
