// Stand-in for Xamarin.Android's Android.Net.NetCapability.
namespace Android.Net
{
  public enum NetCapability
  {
    Internet = 12
  }
}
