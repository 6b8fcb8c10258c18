/*
 * Fetches a version string from a URL on a background task, and lets callers either wait for it or
 * check its progress. RetrieveGameVersionFromServerAsync builds and starts the task, and the task
 * stores the response body in shared static fields. GetGameVersion blocks until that task
 * finishes, while IsRetrieving and HasRetrievalFailed report status without blocking. Any
 * exception during the request leaves the version as an empty string and sets the failure flag.
 */
using System;
using System.Net;
using System.Net.Cache;
using System.Threading.Tasks;
using System.IO;

namespace PixelDice.Database
{
    public static class GameVersion
    {
        private static string mGameVersionString = "";
        /// <summary>
        /// Starts true and is cleared only at the end of a retrieval task.
        /// </summary>
        private static bool mIsRetrieving = true;
        private static bool mRetrievingFailed = false;
        private static Task mTask = null;

        public static string GetGameVersion()
        {
            // If no task has started, this returns the initial empty string at once; otherwise it
            // blocks the caller until the request finishes.
            if (mTask != null && !mTask.IsCompleted)
            {
                mTask.Wait();
            }

            return mGameVersionString;
        }

        public static bool IsRetrieving()
        {
            // Reads mTask directly, so RetrieveGameVersionFromServerAsync has to have been called
            // first.
            if (!mTask.IsCompleted)
            {
                return true;
            }

            return mIsRetrieving;
        }

        public static bool HasRetrievalFailed()
        {
            // Reports no failure while the request is still running, so a false result means
            // success only once IsRetrieving is false.
            if (!mTask.IsCompleted)
            {
                return false;
            }

            return mRetrievingFailed;
        }

        //--------------------------------

        public static void RetrieveGameVersionFromServerAsync(string url)
        {
            // The task is created unstarted and launched by Start below, so this method returns
            // immediately.
            mTask = new Task(() =>
            {
                Console.WriteLine("Accessing " + url);

                string Answer;
                mRetrievingFailed = false;

                try
                {
                    //Create a new request object
                    WebRequest wrGETURL = WebRequest.Create(url);

                    // NoCacheNoStore makes each call fetch from the server rather than from a
                    // cached copy.
                    HttpRequestCachePolicy noCachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
                    wrGETURL.CachePolicy = noCachePolicy;
                    wrGETURL.Credentials = CredentialCache.DefaultCredentials;
                    //Request a response
                    Console.WriteLine("Get Response...\n");

                    WebResponse response = wrGETURL.GetResponse();
                    Console.WriteLine((response as HttpWebResponse).StatusDescription);

                    //Get the response stream
                    Stream Answerstream = response.GetResponseStream();
                    StreamReader sr = new StreamReader(Answerstream);

                    //Set the answer
                    Answer = sr.ReadToEnd();

                    //Close the stream readers
                    sr.Dispose();
                    sr.Close();
                    response.Close();
                    wrGETURL.Abort();
                }
                catch(Exception)
                {
                    // Any failure while requesting, receiving or reading ends up here, so the
                    // stored version becomes empty.
                    Answer = "";
                    mRetrievingFailed = true;
                }

                mGameVersionString = Answer;

                Console.WriteLine("Version: " + mGameVersionString);

                mIsRetrieving = false;
            });

            mTask.Start();
        }
    }
}
