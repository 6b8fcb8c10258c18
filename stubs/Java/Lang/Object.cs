// Stand-in for Xamarin.Android's Java.Lang.Object: the base of every Java-side object. Here it is a
// plain managed base class; the boxes (Java.Lang.String, Integer, ...) and arrays keep their value in it.
namespace Java.Lang
{
  public class Object
  {
    internal readonly object Value;

    public Object()
    {
    }

    internal Object(object value)
    {
      Value = value;
    }

    /// <summary>An array of Java objects is itself a Java object (a Java array).</summary>
    public static implicit operator Object(Object[] value)
    {
      return new Object(value);
    }

    public override string ToString()
    {
      return Value != null ? System.Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture) : base.ToString();
    }
  }
}
