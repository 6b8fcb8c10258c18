/*
 * Answers whether any Android network is currently connected, using a Context stored by Init,
 * which must run before IsConnected reads it.
 */
using Android.Content;
using Android.Net;
using Android.OS;

namespace SEngine.Utils;

public class ConnectivityChecker
{
    private static Context refMainContext;

    public static void Init(Context context)
    {
        refMainContext = context;
    }

    public static bool IsConnected()
    {
        var refContext = (ConnectivityManager)refMainContext.GetSystemService(Context.ConnectivityService);

        // From API 21 on, each Network handle is queried for its info; older versions fall back to
        // the array from GetAllNetworkInfo.
        if (Build.VERSION.SdkInt >= 21)
        {
            var parNetworks = refContext.GetAllNetworks();
            foreach (var refNetwork in parNetworks)
            {
                var refNetInfo = refContext.GetNetworkInfo(refNetwork);

                // The first connected network ends the search; any other state is skipped.
                if (refNetInfo.GetState() == NetworkInfo.State.Connected)
                    return true;

            }
        }
        else if (refContext != null)
        {
            var parNetInfo = refContext.GetAllNetworkInfo();
            if (parNetInfo != null)
            {
                foreach (var referenceNetworkInfo in parNetInfo)
                {
                    if (referenceNetworkInfo.GetState() == NetworkInfo.State.Connected)
                        return true;
                }
            }
        }

        // Reached when no listed network is connected, including when the list is empty.
        return false;
    }
}
