// Stand-in for Xamarin.Android's Android.OS.Bundle: named values. A missing value or one of another
// type reads as the default (0 or null), as on Android.
using System.Collections.Generic;

namespace Android.OS
{
  public sealed class Bundle : Java.Lang.Object
  {
    internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

    public void PutString(string key, string value)
    {
      Values[key] = value;
    }

    public void PutStringArrayList(string key, IList<string> value)
    {
      Values[key] = value;
    }

    public int GetInt(string key)
    {
      object value;
      return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
    }

    public string GetString(string key)
    {
      object value;
      return Values.TryGetValue(key, out value) ? value as string : null;
    }

    public IList<string> GetStringArrayList(string key)
    {
      object value;
      return Values.TryGetValue(key, out value) ? value as IList<string> : null;
    }

    public Java.Lang.Object GetParcelable(string key)
    {
      object value;
      return Values.TryGetValue(key, out value) ? value as Java.Lang.Object : null;
    }
  }
}
