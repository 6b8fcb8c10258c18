/*
 * Sends one blocking form POST to the game server and returns the response body as a string. The
 * request goes to Server plus RequestType and carries the version, key, request name and data as
 * URL-encoded form fields. Any failure is rethrown to the caller after the response and reader are
 * closed.
 */
using System;
using System.Linq;
using System.Text;

using Newtonsoft.Json;
using Spring.Comms.Utils;
using System.IO;
using System.Net;
using System.Threading;

namespace Spring.Comms.HTTP
{
    public class HTTPRequest
    {
        public static string Server = "http://game-server.example/";
        public static string RequestType = "game";
        public static string Version = "v1";

        /// <summary>
        /// Blocks the calling thread. The 80000 ms Timeout bounds the wait for the request stream
        /// and the response.
        /// </summary>
        public string SendRequestSync(string inVersion, string inRequestHeader, string inRequestString, string inUserCommunicationKey)
        {
            HttpWebResponse response = null;
            StreamReader reader = null;
            string json_string = "";
            try
            {
                // No separator is added between the two parts, so Server must end with a slash.
                string addr = Server + RequestType;
                WebRequest request = WebRequest.Create(addr);
                request.Timeout = 80000;
                // A null proxy sends the request directly, with no proxy discovery.
                request.Proxy = null;
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                System.Text.StringBuilder lPostStringASCII = new System.Text.StringBuilder();

                // The values are URL-encoded, so a value that contains '&' or '=' stays within
                // its own form field.
                lPostStringASCII.Append("V=" + WebUtility.UrlEncode(Version) + "&");
                lPostStringASCII.Append("PK=" + WebUtility.UrlEncode(inUserCommunicationKey) + "&");
                lPostStringASCII.Append("EReq=" + WebUtility.UrlEncode(inRequestHeader) + "&");
                lPostStringASCII.Append("EData=" + WebUtility.UrlEncode(inRequestString) );

                // URL-encoding leaves only ASCII characters, so ASCII encoding loses nothing.
                // ContentLength must equal the number of bytes written.
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(lPostStringASCII.ToString());

                request.ContentLength = buffer.Length;
                System.IO.Stream dataStream = request.GetRequestStream();
                dataStream.Write(buffer, 0, buffer.Length);

                dataStream.Close();


                // An error HTTP status makes GetResponse throw WebException, which reaches the
                // outer catch.
                response = (HttpWebResponse)request.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                try
                {
                    // Lines are joined without their line breaks, so a body of a, newline, b comes
                    // back as ab.
                    while (!reader.EndOfStream)
                    {
                        json_string = json_string + reader.ReadLine();
                    }
                }
                catch
                {
                    throw;
                }
                response.Close();
                reader.Close();
            }
            catch (Exception e)
            {
                // Either one may still be null if the failure came before it was assigned.
                if (response != null)
                {
                    response.Close();
                }
                if (reader != null)
                {
                    reader.Close();
                }
                throw e;
            }

            return json_string;
        }
    }
}
