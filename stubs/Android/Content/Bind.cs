// Stand-in for Xamarin.Android's Android.Content.Bind (service binding flags).
using System;

namespace Android.Content
{
  [Flags]
  public enum Bind
  {
    AutoCreate = 1
  }
}
