// Stand-in for Xamarin.Android's Java.Lang.Integer: the Java box of a int.
namespace Java.Lang
{
  public sealed class Integer : Object
  {
    public Integer(int value) : base(value)
    {
    }
  }
}
