// Stand-in for Xamarin.Android's Android.Views.Window: an activity's window, with its top view.
namespace Android.Views
{
  public class Window : Java.Lang.Object
  {
    readonly View decorView = new View();

    public View DecorView
    {
      get { return decorView; }
    }
  }
}
