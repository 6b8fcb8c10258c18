/*
 * Routes crash-reporting setup, analytics events and screen views to HockeyApp or Firebase, chosen
 * by static flags in GameFlags. SetUpAnalyticsWrapper must store both choices before
 * InitializeAnalyticsWrapper runs, because initialization reads them. Every logging call switches
 * on the stored tracking choice at call time. The array and single-pair overloads build a
 * dictionary and forward it to the dictionary overload.
 */
using System.Collections.Generic;
using HockeyApp.Android;
using Android.Content;
using Android.App;
using Android.OS;

namespace AnalyticsWrapper
{
    public class AnalyticsInit
    {

        public static void InitializeAnalyticsWrapper(Context _context,Activity _activity,string HOCKEY_ID = "")
        {
            
            if (GameFlags.CrashTacking == ServiceType.HockeyApp)
            {
                AnalyticsWrapper.Hockey.HockeyManager.InitHockey(_activity,HOCKEY_ID);

            }
            switch (GameFlags.AnalyticsTracking)
            {
                case ServiceType.HockeyApp:
                     // Skips the HockeyApp init that already ran above when HockeyApp is both the
                     // crash and the analytics service, so it starts only once.
                     if(GameFlags.CrashTacking != ServiceType.HockeyApp)
                        AnalyticsWrapper.Hockey.HockeyManager.InitHockey(_activity,HOCKEY_ID);
                    break;
                case ServiceType.FireBase:
                    AnalyticsWrapper.Firebase.FirebaseManager.Init(_context);
                    break;
			}
			GameFlags.HasBeenInitialized = true;
        }

    }


    public class AnalyticsEventLog
    {
        public static void TrackAnaylticsEvent(string eventName, Dictionary<string, string> properties)
        {
            // A tracking choice that matches neither case logs nothing.
            switch(GameFlags.AnalyticsTracking)
            {
                case ServiceType.HockeyApp:
                    AnalyticsWrapper.Hockey.HockeyManager.HockeyTrackEvent(eventName,properties);
                    break;
                case ServiceType.FireBase:
                    AnalyticsWrapper.Firebase.FirebaseManager.FirebaseLogEvent(eventName,properties);
                    break;

            }
        }

        public static void TrackAnaylticsEvent(string EventName, params string[][] stringdata )
        {
            Dictionary<string, string> _dictionary = new Dictionary<string, string>();
            for (int i = 0; i < stringdata.Length; i++)
            {
                // Takes the first two entries of each inner array as key and value and ignores any
                // further entries, so {"level","3"} adds key "level" with value "3". A repeated
                // key makes Dictionary.Add throw.
                _dictionary.Add(stringdata[i][0],stringdata[i][1]);
            }
            TrackAnaylticsEvent(EventName,_dictionary);
        }

        public static void TrackAnaylticsEvent(string eventName, string itemname, string itemvalue)
        {
            Dictionary<string, string> _dictionary = new Dictionary<string, string>();
            _dictionary.Add(itemname, itemvalue);
            TrackAnaylticsEvent(eventName,_dictionary);
        }

        public static void SetScreenView(Activity _activity, string _screenname)
        {
            // Only Firebase records screen views; any other tracking choice makes this call do
            // nothing.
            switch(GameFlags.AnalyticsTracking)
            {
                case ServiceType.FireBase:
                    AnalyticsWrapper.Firebase.FirebaseManager.SetScreenView(_activity, _screenname);
                    break;
            }
        }

    }

    public class GameFlags
    {
        public static ServiceType CrashTacking;

        public static ServiceType AnalyticsTracking;
        internal static bool HasBeenInitialized = false;
        
        /// <summary>
        /// Only stores the choices and starts no service; InitializeAnalyticsWrapper has to be
        /// called afterward.
        /// </summary>
        public static void SetUpAnalyticsWrapper(ServiceType _CrashTacking,ServiceType _AnalyticsTracking)
        {
            CrashTacking = _CrashTacking;
            AnalyticsTracking = _AnalyticsTracking;

        }

    }

}
