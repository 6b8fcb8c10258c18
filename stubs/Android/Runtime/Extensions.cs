// Stand-in for Xamarin.Android's Android.Runtime.Extensions: JavaCast, a checked cast between Java types.
namespace Android.Runtime
{
  public static class Extensions
  {
    public static TResult JavaCast<TResult>(this Java.Lang.Object instance) where TResult : Java.Lang.Object
    {
      return (TResult)instance;
    }
  }
}
