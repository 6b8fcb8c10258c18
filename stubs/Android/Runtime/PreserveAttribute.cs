// Stand-in for Xamarin.Android's Android.Runtime.PreserveAttribute: a marker that keeps members
// from the Android linker. Nothing links here, so it only has to exist.
using System;

namespace Android.Runtime
{
  [AttributeUsage(AttributeTargets.All)]
  public sealed class PreserveAttribute : Attribute
  {
    public bool AllMembers;
  }
}
