/*
 * Runs one connectivity check on a thread-pool thread, started by the constructor, which returns
 * at once. If the operating system reports a usable network interface, the worker starts an
 * asynchronous read of a probe URL, taken from an environment variable or else the loopback
 * address, and the completion handler reports the outcome. Otherwise it reports failure
 * immediately. The callback gets string.Empty on success and an error text otherwise, and
 * HasInternetConnection reads a flag that only a successful probe sets.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Net.Cache;

namespace SEngine
{
    public class CheckInternetConnectivity
    {
        /// <summary>
        /// Runs on a background thread, never on the thread that built the object, so any UI work
        /// it does must be handed back by the receiver.
        /// </summary>
        MyDelegates.CheckInternetConnectivityCallback m_onCheckInternetConnectivityComplete;
        /// <summary>
        /// Volatile because the completion handler writes it on one thread while
        /// HasInternetConnection may read it on another; it starts false and nothing resets it.
        /// </summary>
        volatile bool m_internetAvailable;

        public CheckInternetConnectivity(MyDelegates.CheckInternetConnectivityCallback _onCheckInternetConnectivityComplete, string PlayerGUID)
        {
            m_onCheckInternetConnectivityComplete = _onCheckInternetConnectivityComplete;
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(Check));
        }

        public bool HasInternetConnection
        {
            get
            {
                return m_internetAvailable;
            }
        }

        void Check(Object state)
        {
            // check network access
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // there's a connection available, check if server is available...
                using (var webClient = new WebClient())
                {
                    // Bypassing the cache means a stored earlier response cannot make an offline
                    // machine look connected, and a null Proxy sends the request straight to the
                    // host.
                    webClient.CachePolicy = new RequestCachePolicy(RequestCacheLevel.BypassCache);
                    webClient.Proxy = null;
                    webClient.OpenReadCompleted += webClient_OpenReadCompleted;
                    // PIXELDICE_CONNECTIVITY_URL names the host to probe; unset, it stays on this machine.
                    webClient.OpenReadAsync(new Uri(Environment.GetEnvironmentVariable("PIXELDICE_CONNECTIVITY_URL") ?? "http://127.0.0.1/"));
                }
            }
            else
            {
                // no network access
                m_onCheckInternetConnectivityComplete("no network connection available");
            }
        }

        void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            // Any failure counts as no connection: DNS, refused connection or an HTTP error
            // status. The flag is set before the callback runs, so the callback already sees true.
            if (e.Error == null)
            {
                // ok, internet is avaliable
                m_internetAvailable = true;
                m_onCheckInternetConnectivityComplete(string.Empty);
            }
            else
            {
                // can't access the server
                m_onCheckInternetConnectivityComplete(e.Error.ToString());
            }
        }
    }   
}
