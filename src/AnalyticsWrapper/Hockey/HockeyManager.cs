using Android.App;
using Android.Content;
using System.Collections.Generic;
using Java.Lang;
using HockeyApp.Android;
using System;
using HockeyApp.Android.Metrics;

namespace AnalyticsWrapper.Hockey
{
    /// <summary>
    /// Hockey manager.
    /// </summary>
    public  class HockeyManager
    {
         /// <summary>
         /// Set only after both registrations return, so a registration that throws leaves it
         /// false.
         /// </summary>
         internal static bool HasInit = false;

        /// <summary>
        /// Inits the hockey.
        /// </summary>
        /// <param name="activity">Activity.</param>
        /// <param name="AppID">App I.</param>
        public static void InitHockey(Activity activity, string AppID)
        {
            // Crash registration takes the activity, while metrics registration takes its
            // Application, so the activity must be non-null for both.
            CrashManager.Register(activity, AppID);
            MetricsManager.Register(activity.Application, AppID);
            HasInit = true;
        }



        /// <summary>
        /// Hockeies the track event.
        /// </summary>
        /// <param name="eventName">Event name.</param>
        public static void HockeyTrackEvent(string eventName)
        {
            // Goes straight to the metrics service, so InitHockey must have registered it first.
            MetricsManager.TrackEvent(eventName);
        }

        /// <summary>
        /// Hockeies the track event.
        /// </summary>
        /// <param name="eventName">Event name.</param>
        /// <param name="properties">Properties.</param>
        public static void HockeyTrackEvent(string eventName,Dictionary<string,string> properties)
        {
            // Same as the single-argument overload, with string properties attached to the event.
            MetricsManager.TrackEvent(eventName,properties);
        }

        /// <summary>
        /// Hockeies the track event.
        /// </summary>
        /// <param name="eventName">Event name.</param>
        /// <param name="properties">Properties.</param>
        /// <param name="measurements">Measurements.</param>
        public static void HockeyTrackEvent(string eventName,Dictionary<string,string> properties,Dictionary<string,Java.Lang.Double> measurements)
        {
            // Measurements are Java doubles because they are handed unchanged to the Java metrics
            // API.
            MetricsManager.TrackEvent(eventName,properties, measurements);
        }
    }
}
