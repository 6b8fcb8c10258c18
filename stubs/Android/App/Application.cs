// Stand-in for Xamarin.Android's Android.App.Application: the one application context of the program.
using Android.Content;

namespace Android.App
{
  public class Application : Context
  {
    internal static readonly Application Instance = new Application();

    public static Context Context
    {
      get { return Instance; }
    }

    public override Context ApplicationContext
    {
      get { return Instance; }
    }
  }
}
