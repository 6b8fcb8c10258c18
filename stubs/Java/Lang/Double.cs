// Stand-in for Xamarin.Android's Java.Lang.Double: the Java box of a double.
namespace Java.Lang
{
  public sealed class Double : Object
  {
    public Double(double value) : base(value)
    {
    }
  }
}
