// Stand-in for Xamarin.Android's Android.Views.View. There is no Android view here: its drawing cache
// is an empty bitmap.
namespace Android.Views
{
  public class View : Java.Lang.Object
  {
    public bool DrawingCacheEnabled { get; set; }

    public Android.Graphics.Bitmap GetDrawingCache(bool autoScale)
    {
      return new Android.Graphics.Bitmap();
    }
  }
}
