// Stand-in for Xamarin.Android's Android.Net.NetworkInfo: a network interface is Connected while it is up.
using System.Net.NetworkInformation;

namespace Android.Net
{
  public sealed class NetworkInfo : Java.Lang.Object
  {
    public enum State
    {
      Connected,
      Disconnected
    }

    readonly NetworkInterface networkInterface;

    internal NetworkInfo(NetworkInterface networkInterface)
    {
      this.networkInterface = networkInterface;
    }

    public State GetState()
    {
      return networkInterface.OperationalStatus == OperationalStatus.Up ? State.Connected : State.Disconnected;
    }
  }
}
