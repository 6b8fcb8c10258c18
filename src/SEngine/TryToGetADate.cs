/*
 * Fetches the current date and time over the network on a background Task and reports it through a
 * callback. The callback takes an error string, empty on success, and a DateTime, which is the
 * device's UtcNow on failure. The one-argument constructor reads a daytime-protocol line over TCP
 * port 13 and reshapes it into a yyyyMMddHHmmss digit string before converting it. The
 * two-argument constructor reads a quoted "dd/MM/yyyy HH:mm:ss" line from an HTTP service. Static
 * fields hold an address list, a countdown index into it and the last raw HTTP line, and they are
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace SEngine
{
    public class TryToGetADate
    {
        /// <summary>
        /// Counts attempts started, not successes: each constructor call adds one.
        /// </summary>
        public static int Count { get { return g_totalTries; } }

        private static int g_totalTries = 0;

        /// <summary>
        /// Reads fixed positions: year at characters 0 to 3, then month, day, hour, minute and
        /// second as two characters each, so at least 14 digits are needed. An empty input returns
        /// UtcNow, while a shorter or non-numeric string throws, and the caller reports that as
        /// malformed. The result's Kind is Unspecified.
        /// </summary>
        private DateTime StringToDateTime(string str_YYYYMMDDHHmmss)
        {
            if (str_YYYYMMDDHHmmss != "")
            {
                var Year = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(0, 4));
                var Month = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(4, 2));
                var Day = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(6, 2));
                var Hour = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(8, 2));
                var Min = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(10, 2));
                var Sec = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(12, 2));

                return new DateTime(Year, Month, Day, Hour, Min, Sec);
            }
            else
                return DateTime.UtcNow;

        }

        /// <summary>
        /// Returns at once; the callback later runs on a thread-pool thread.
        /// </summary>
        public TryToGetADate(MyDelegates.WWWDateTimeCallback _responseCallback)
        {
            g_totalTries++;

            System.Threading.Tasks.Task t = new Task(() =>
            {
                var Result = GetADate();
                // Every failure path in the daytime lookup returns an empty string, so empty here
                // means no time was obtained.
                if (String.IsNullOrEmpty(Result))
                {
                    _responseCallback("Error: No internet connection or server down", DateTime.UtcNow);
                    return;
                }
                try
                {
                    var ConvertedDateTime = StringToDateTime(Result);
                    _responseCallback(string.Empty, ConvertedDateTime);
                }
                catch (Exception)
                {
                    _responseCallback("Malformed datetime string", DateTime.UtcNow);
                }

            });

            t.Start();
        }




        /// <summary>
        /// Passing any bool selects the HTTP path; the flag's value itself is never read.
        /// </summary>
        public TryToGetADate(MyDelegates.WWWDateTimeCallback _responseCallback, bool Lamda)
        {
            g_totalTries++;

            System.Threading.Tasks.Task t = new Task(() =>
            {

                bool OutResult = false;
                var Result = GetADateFromLamda(out OutResult);
                if (!OutResult)
                {
                    _responseCallback("Failed to get a datetime string from lamda", DateTime.UtcNow);
                    return;
                }
                // Any exception thrown by the callback itself is swallowed here.
                try
                {
                    _responseCallback(string.Empty, Result);
                }
                catch (Exception)
                {

                }

            });

            t.Start();
        }


        /// <summary>
        /// Builds the static address list on the first call only, sets the countdown to its length,
        /// then queries the single daytime host chosen in TryGetADateFromRoundRobin.
        /// </summary>
        private static string GetADate()
        {
            //only external thing that isn't downloadable is time, so include our own fallback time servers
            // source: network 'Time servers' http://web.archive.org/web/20080211141401/http://www.time.org/timeurl.html
            CountOfIPSParsed = 0;
            if (IpList == null)
            {
                IpList = new List<string>();
                IpList.Add("64.90.182.55");
                IpList.Add("96.47.67.105");
                IpList.Add("165.193.126.229");
                IpList.Add("206.246.122.250");
                IpList.Add("216.171.112.36");
                IpList.Add("129.6.15.28");
                IpList.Add("129.6.15.29");
                IpList.Add("129.6.15.30");
                IpList.Add("64.236.96.53");
                IpList.Add("98.175.203.200");
                IpList.Add("64.250.177.145");
                IpList.Add("129.6.15.30");
                IpList.Add("216.171.120.36");
                IpList.Add("96.226.242.9");
                IpList.Add("50.245.103.198");
                IpList.Add("64.113.32.5");
                IpList.Add("66.219.116.140");
                IpList.Add("216.229.0.179");
                IpList.Add("24.56.178.140");
                IpList.Add("12.10.191.251");
                IpList.Add("132.163.4.101");
                IpList.Add("132.163.4.102");
                IpList.Add("132.163.4.103");
            }

            CountOfIPSParsed = IpList.Count;

            return TryGetADateFromRoundRobin();
        }

        /// <summary>
        /// CountOfIPSParsed is the number of list entries not yet tried; TryGetADate(List) counts
        /// it down from the end of the list.
        /// </summary>
        static List<string> IpList = null;
        static int CountOfIPSParsed = 0;
        /// <summary>
        /// Reset to "no_response" at the start of each HTTP query, then set to the raw line with
        /// its quotes removed, or to null or empty when nothing came back.
        /// </summary>
        static string LastLamdaStringReturned = "";
        public static string GetLastLamdaRawStringOutput()
        {
            return LastLamdaStringReturned;
        }
        /// <summary>
        /// A synchronous HTTP GET that blocks the calling thread until it gets a response or an
        /// exception. outGotADate is assigned on every return path, and any exception, including an
        /// error status from GetResponse, ends in the catch with default(DateTime).
        /// </summary>
        public static DateTime GetADateFromLamda(out bool outGotADate)
        {

            LastLamdaStringReturned = "no_response";

            try
            {
                //URL to request
                // PIXELDICE_TIME_URL points the query at a time service; unset, it stays on this machine.
                string url1 = Environment.GetEnvironmentVariable("PIXELDICE_TIME_URL") ?? "http://127.0.0.1/Live";

                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url1);

                HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse();

                Stream s = webResponse.GetResponseStream();

                outGotADate = false;
                using (var sr = new StreamReader(s, true))
                {
                    string tResult = sr.ReadLine();
                    sr.Close();

                    // ReadLine returns null when the response body is empty.
                    if (tResult == null || tResult == "")
                    {

                        LastLamdaStringReturned = tResult;
                        outGotADate = false;
                        return default(DateTime);
                    }

                    //chop off outer "..."s from the output string...
                    tResult = tResult.Substring(1, tResult.Length - 2);

                    LastLamdaStringReturned = tResult;

                    DateTime result1;
                    // Exact parse with the invariant culture and no styles, so the result has Kind
                    // Unspecified and no time-zone conversion.
                    if (DateTime.TryParseExact(tResult, "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result1))
                    {
                        Console.WriteLine("[DATETIME] " + tResult + "--> " + result1.ToString() + " DEVICEUTCNOW: " + DateTime.UtcNow.ToString());

                        outGotADate = true;
                        return result1;
                    }
                    else
                    {
                        outGotADate = false;
                        return default(DateTime);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Print("TryGetADate exception: " + e.Message);
                outGotADate = false;
                return default(DateTime);
            }
        }


        /// <summary>
        /// Resolves the host through DNS, uses the first address returned, and connects on the
        /// daytime port 13. The wait is limited to 3 seconds, and the read timeout below is also 3
        /// seconds.
        /// </summary>
        private static string TryGetADateFromRoundRobin()
        {
            try
            {
                // PIXELDICE_DAYTIME_HOST names the daytime server; unset, it stays on this machine.
                string ntpServer = Environment.GetEnvironmentVariable("PIXELDICE_DAYTIME_HOST") ?? "127.0.0.1";

                IPHostEntry hostEntry = Dns.GetHostEntry(ntpServer);
                IPAddress hostIPAddress = hostEntry.AddressList[0];
                EndPoint rtcAddress = new IPEndPoint(hostIPAddress, 13);

                var encoding = new System.Text.UTF8Encoding();

                using (var t = new Socket(rtcAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
                {
                    var result = t.BeginConnect(rtcAddress, null, null);
                    var success = result.AsyncWaitHandle.WaitOne(3000, true);
                    if (!success)
                    {
                        t.Close();
                        return "";
                    }
                    var networkStream = new NetworkStream(t);
                    networkStream.ReadTimeout = 3000;

                    using (var sr = new StreamReader(networkStream, encoding, true))
                    {
                        // The first line is discarded and only the second is parsed, since the
                        // expected reply begins with an empty line.
                        var randomRead = sr.ReadLine();
                        var Read = sr.ReadLine();

                        sr.Close();
                        t.Close();

                        if (Read == "" || Read == null)
                        {
                            return "";
                        }

                        // Characters 6 to 22 are taken as "YY-MM-DD HH:MM:SS", so a line shorter
                        // than 23 characters throws and returns "".
                        Read = Read.Substring(6, 17);//select date and time
                        // Each Remove deletes the separator that has moved to the next even index:
                        // "YY-MM-DD HH:MM:SS" becomes "YYMM-DD HH:MM:SS", then "YYMMDD HH:MM:SS",
                        // and so on, ending as "YYMMDDHHMMSS".
                        Read = Read.Remove(2, 1);//strip dividers
                        Read = Read.Remove(4, 1);
                        Read = Read.Remove(6, 1);
                        Read = Read.Remove(8, 1);
                        Read = Read.Remove(10, 1);
                        // Prefixing "20" turns the two-digit year into four digits, giving the 14
                        // characters StringToDateTime reads.
                        Read = "20" + Read;
                        return Read;
                    }
                }


            }
            catch (Exception e)
            {
                Logger.Print("TryGetADate exception: " + e.Message);
                return "";
            }
        }

        /// <summary>
        /// Walks the static list from its last entry backwards: the countdown is decremented before
        /// indexing, so a list of 23 entries tries index 22 first. A timeout, an empty reply or an
        /// exception moves on by recursing until the countdown hits zero, so the recursion is at
        /// most one level per entry. A call made with the countdown already at 0 indexes -1, which
        /// throws, is logged and returns "".
        /// </summary>
        private static string TryGetADate(List<string> ipList)
        {
            try
            {
                var ip = ipList[--CountOfIPSParsed];
                EndPoint rtcAddress = new IPEndPoint(IPAddress.Parse(ip), 13);

                var encoding = new System.Text.UTF8Encoding();


                using (var t = new System.Net.Sockets.Socket(rtcAddress.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp))
                {
                    var result = t.BeginConnect(rtcAddress, null, null);
                    var success = result.AsyncWaitHandle.WaitOne(3000, true);
                    if (!success)
                    {
                        //try again until we run out...
                        t.Close();

                        if (CountOfIPSParsed == 0)
                            return "";
                        else
                            return TryGetADate(ipList);
                    }
                    var networkStream = new NetworkStream(t);
                    networkStream.ReadTimeout = 3000;

                    using (var sr = new StreamReader(networkStream, encoding, true))
                    {
                        var randomRead = sr.ReadLine();
                        var Read = sr.ReadLine();

                        sr.Close();
                        t.Close();

                        if (Read == "" || Read == null)
                        {
                            if (CountOfIPSParsed == 0)
                                return "";
                            else
                                return TryGetADate(ipList);
                        }

                        Read = Read.Substring(6, 17);//select date and time
                        Read = Read.Remove(2, 1);//strip dividers
                        Read = Read.Remove(4, 1);
                        Read = Read.Remove(6, 1);
                        Read = Read.Remove(8, 1);
                        Read = Read.Remove(10, 1);
                        Read = "20" + Read;
                        return Read;
                    }
                }


            }
            catch (Exception e)
            {
                Logger.Print("TryGetADate exception: " + e.Message);

                if (CountOfIPSParsed == 0)
                    return "";
                else
                    return TryGetADate(ipList);
            }
        }
    }
}
