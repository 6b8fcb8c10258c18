// Stand-in for Xamarin.Android's Java.Lang.String: the Java box of a string.
namespace Java.Lang
{
  public sealed class String : Object
  {
    public String(string value) : base(value)
    {
    }
  }
}
