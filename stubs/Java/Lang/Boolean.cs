// Stand-in for Xamarin.Android's Java.Lang.Boolean: the Java box of a bool.
namespace Java.Lang
{
  public sealed class Boolean : Object
  {
    public Boolean(bool value) : base(value)
    {
    }
  }
}
