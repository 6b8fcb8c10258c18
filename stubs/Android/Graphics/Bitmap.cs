// Stand-in for Xamarin.Android's Android.Graphics.Bitmap. There is no Android view to draw from here,
// so a bitmap holds no pixels and compresses to nothing (Compress reports failure, as Android does
// for an empty bitmap).
using System.IO;

namespace Android.Graphics
{
  public sealed class Bitmap : Java.Lang.Object
  {
    public enum CompressFormat
    {
      Jpeg
    }

    internal Bitmap()
    {
    }

    public static Bitmap CreateBitmap(Bitmap src)
    {
      return new Bitmap();
    }

    public bool Compress(CompressFormat format, int quality, Stream stream)
    {
      return false;
    }
  }
}
