// Stand-in for Xamarin.Android's Java.Lang.Character: the Java box of a char.
namespace Java.Lang
{
  public sealed class Character : Object
  {
    public Character(char value) : base(value)
    {
    }
  }
}
