// Stand-in for Xamarin.Android's Android.Graphics.Typeface: a font file among the app's assets.
using Android.Content.Res;

namespace Android.Graphics
{
  public sealed class Typeface : Java.Lang.Object
  {
    readonly string path;

    Typeface(string path)
    {
      this.path = path;
    }

    /// <summary>The font of that asset; throws when the asset is missing.</summary>
    public static Typeface CreateFromAsset(AssetManager mgr, string path)
    {
      using (mgr.Open(path))
      {
      }
      return new Typeface(path);
    }

    public override string ToString()
    {
      return "Typeface{" + path + "}";
    }
  }
}
