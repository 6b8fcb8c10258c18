// Stand-in for Xamarin.Android's Android.Net.NetworkCapabilities: a network interface that is up and
// has a gateway is taken to reach the internet.
using System.Net.NetworkInformation;

namespace Android.Net
{
  public sealed class NetworkCapabilities : Java.Lang.Object
  {
    readonly NetworkInterface networkInterface;

    internal NetworkCapabilities(NetworkInterface networkInterface)
    {
      this.networkInterface = networkInterface;
    }

    public bool HasCapability(NetCapability capability)
    {
      return capability == NetCapability.Internet && networkInterface.OperationalStatus == OperationalStatus.Up
        && networkInterface.GetIPProperties().GatewayAddresses.Count > 0;
    }
  }
}
