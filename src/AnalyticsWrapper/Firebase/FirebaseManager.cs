/*
 * Wraps one shared Firebase Analytics instance held in a static field. Init must run first to
 * create and configure it, and after that screen views and events are sent through it. Events take
 * a string dictionary, which is copied entry by entry into an Android Bundle before logging.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Firebase.Analytics;
using Android.Runtime;
using Android.OS;

namespace AnalyticsWrapper.Firebase
{
    /// <summary>
    /// Firebase manager.
    /// </summary>
    class FirebaseManager
    {
        /// <summary>
        /// Null until Init runs, and the other methods use it without checking.
        /// </summary>
        static FirebaseAnalytics mfirebaseanalytics;

        /// <summary>
        /// Init FireBaseAnalytics
        /// </summary>
        /// <param name="_context">Context.</param>
        public static void Init(Context _context)
        {
            mfirebaseanalytics = FirebaseAnalytics.GetInstance(_context);
            mfirebaseanalytics.SetAnalyticsCollectionEnabled(true);
            mfirebaseanalytics.SetMinimumSessionDuration(20000);
            var appinstancestask=  mfirebaseanalytics.AppInstanceId;
            Console.WriteLine("[FIREBASE] INIT!");
        }

        /// <summary>
        /// Sets the screen view.
        /// </summary>
        /// <param name="_screenname">Screen Name.</param>
        public static void SetScreenView(Activity _activity,string _screenname)
        {
            mfirebaseanalytics.SetCurrentScreen(_activity,_screenname,null);
        }

        /// <summary>
        /// Firebases the log event.
        /// </summary>
        /// <param name="eventName">Event name.</param>
        /// <param name="item">Item.</param>
        public static void FirebaseLogEvent(string eventName,Dictionary<string,string> item)
        {
             // Every value goes in as a string parameter. An empty dictionary logs the event with
             // an empty bundle, and a null one throws in the loop.
             Bundle parameters = new Bundle();
            foreach (KeyValuePair<string, string> entry in item)
            {
                parameters.PutString(entry.Key,entry.Value);
            }

            mfirebaseanalytics.LogEvent(eventName,parameters);
        }

    }
}
