// Stand-in for Xamarin.Android's Java.Lang.Float: the Java box of a float.
namespace Java.Lang
{
  public sealed class Float : Object
  {
    public Float(float value) : base(value)
    {
    }
  }
}
