/*
 * Reports whether the device has a network usable for the internet, through Android's
 * ConnectivityManager. Init must run first with a context, because IsConnectedToInternet reads the
 * stored one.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Net;

namespace SEngine.Utils
{
	public class InternetConnectionCheck
	{
		static Android.Content.Context refMainContext;

		public static void Init(Android.Content.Context context)
		{
			refMainContext = context;
		}


		/// <summary>
		/// Use to check if we are connected to the internet
		/// </summary>
		/// <returns><c>true</c>, if connected to the internet, <c>false</c> otherwise.</returns>
		public static bool IsConnectedToInternet()
		{
			ConnectivityManager cm = (ConnectivityManager)refMainContext.GetSystemService(Context.ConnectivityService);

			// From API 21 it checks every network for the internet capability. Older versions
			// instead look for any network info in the Connected state.
			if (Build.VERSION.SdkInt >= 21)
			{
				var networks = cm.GetAllNetworks();
				foreach (var nw in networks)
				{
					var networkInfo = cm.GetNetworkCapabilities(nw);
					if (networkInfo != null)
						if (networkInfo.HasCapability(Android.Net.NetCapability.Internet))
							return true;
				}
			}
			else
			{
				if (cm != null)
				{
					var ArrayNetworkInfos = cm.GetAllNetworkInfo();
					if (ArrayNetworkInfos != null)
					{
						foreach (NetworkInfo netInfo in ArrayNetworkInfos)
						{
							if (netInfo.GetState() == NetworkInfo.State.Connected)
								return true;
						}
					}
				}
			}
			// False when nothing matches, including when the older path finds no manager or no
			// info array.
			return false;
		}
	}
}
