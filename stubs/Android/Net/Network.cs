// Stand-in for Xamarin.Android's Android.Net.Network: one of this machine's network interfaces.
using System.Net.NetworkInformation;

namespace Android.Net
{
  public sealed class Network : Java.Lang.Object
  {
    internal readonly NetworkInterface Interface;

    internal Network(NetworkInterface networkInterface)
    {
      Interface = networkInterface;
    }
  }
}
