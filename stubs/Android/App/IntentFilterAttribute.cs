// Stand-in for Xamarin.Android's Android.App.IntentFilterAttribute: the manifest intent filter of a
// component. There is no manifest here, so it only has to exist.
using System;

namespace Android.App
{
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class IntentFilterAttribute : Attribute
  {
    public IntentFilterAttribute(string[] actions)
    {
    }
  }
}
