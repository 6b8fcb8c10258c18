// Stand-in for Xamarin.Android's Android.Net.ConnectivityManager: the networks are this machine's
// network interfaces (the loopback left out).
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Android.Net
{
  public class ConnectivityManager : Java.Lang.Object
  {
    public Network[] GetAllNetworks()
    {
      List<Network> networks = new List<Network>();
      foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
      {
        if (networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
        {
          networks.Add(new Network(networkInterface));
        }
      }
      return networks.ToArray();
    }

    public NetworkInfo[] GetAllNetworkInfo()
    {
      Network[] networks = GetAllNetworks();
      NetworkInfo[] infos = new NetworkInfo[networks.Length];
      for (int i = 0; i < networks.Length; i++)
      {
        infos[i] = GetNetworkInfo(networks[i]);
      }
      return infos;
    }

    /// <summary>
    /// Never null here, unlike Android, which gives null for a network it no longer knows.
    /// </summary>
    public NetworkInfo GetNetworkInfo(Network network)
    {
      return new NetworkInfo(network.Interface);
    }

    public NetworkCapabilities GetNetworkCapabilities(Network network)
    {
      return new NetworkCapabilities(network.Interface);
    }
  }
}
