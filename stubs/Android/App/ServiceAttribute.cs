// Stand-in for Xamarin.Android's Android.App.ServiceAttribute: the manifest entry of a service. There
// is no manifest here, so it only has to exist.
using System;

namespace Android.App
{
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class ServiceAttribute : Attribute
  {
    public bool Enabled { get; set; }
    public bool Exported { get; set; }
    public string Name { get; set; }
    public string Process { get; set; }
  }
}
