// Stand-in for Xamarin.Android's Android.Content.BroadcastReceiverAttribute: the manifest entry of a
// receiver. There is no manifest here, so it only has to exist.
using System;

namespace Android.Content
{
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class BroadcastReceiverAttribute : Attribute
  {
    public bool Enabled { get; set; }
  }
}
