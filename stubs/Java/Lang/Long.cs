// Stand-in for Xamarin.Android's Java.Lang.Long: the Java box of a long.
namespace Java.Lang
{
  public sealed class Long : Object
  {
    public Long(long value) : base(value)
    {
    }
  }
}
