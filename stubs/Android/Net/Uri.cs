// Stand-in for Xamarin.Android's Android.Net.Uri: a URI kept as its text.
namespace Android.Net
{
  public sealed class Uri : Java.Lang.Object
  {
    readonly string text;

    Uri(string text)
    {
      this.text = text;
    }

    public static Uri Parse(string uriString)
    {
      return new Uri(uriString);
    }

    public static Uri FromFile(Java.IO.File file)
    {
      return new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);
    }

    public override string ToString()
    {
      return text;
    }
  }
}
