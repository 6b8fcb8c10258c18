/*
 * Starts Microsoft App Center with Crashes, Analytics or both, through one lazily created shared
 * manager. Initialize installs a crash-report confirmation hook, starts the chosen services, then
 * launches a background task that reads whether each service is enabled and checks the last
 * session for a crash. Analytics events pass through a nested manager that drops them while its
 * enabled flag is false, and crash reports wait for the user's choice in an alert dialog.
 */
using Android.App;
using Android.Content;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AnalyticsWrapper.MicrosoftAppCenter
{
    public class AppCenterManager
    {
        static AppCenterManager instance;
        public static AppCenterManager Singleton
        {
            get
            {
                // Created on first access, so every caller shares the same manager and its nested
                // managers.
                if (instance == null)
                {
                    instance = new AppCenterManager();
                }
                return instance;
            }
        }

        AnalyticsManager analyticsManager;
        CrashManager crashManager;

        public void Initialize(Context appContext,string appSecret, bool enableCrashes = true,bool enableAnalytics = true)
        {
            // With both flags false, nothing is started and no nested manager is created.
            if (!enableCrashes && !enableAnalytics)
            {
                return;
            }
            crashManager = new CrashManager();
            if (enableCrashes)
            {
                crashManager.SetConfirmationHook(appContext);
            }
            // For example, enableCrashes true with enableAnalytics false starts only the Crashes
            // service, while both true starts both services in one call.
            if(enableCrashes && !enableAnalytics)
            {
                AppCenter.Start(appSecret, typeof(Crashes));
            } else if (!enableCrashes & enableAnalytics)
            {
                AppCenter.Start(appSecret, typeof(Analytics));
            } else if (enableCrashes & enableAnalytics)
            {
                AppCenter.Start(appSecret, typeof(Analytics), typeof(Crashes));
            }
            // Created only when a service starts, so these stay null when Initialize returned
            // early.
            analyticsManager = new AnalyticsManager();

            // Both Init methods are async void, so this task ends at their first await. Until
            // those awaits finish, the IsEnabled flags stay false and tracked events are dropped.
            Task initTask = new Task(() =>
            {
                analyticsManager.Init();
                crashManager.Init(appContext);
            });
            initTask.Start();
        }

        /// <summary>
        /// AnalyticsManger Class
        /// </summary>
        class AnalyticsManager
        {
            bool IsEnabled;
            internal async void Init()
            {
                IsEnabled = await Analytics.IsEnabledAsync();
            }

            /// <summary>
            /// Returns silently while IsEnabled is false, which covers both the time before Init's
            /// await completes and a disabled Analytics service. Properties may be null.
            /// </summary>
            public void TrackEvent(string eventName, Dictionary<string,string> properties = null)
            {
                if (!IsEnabled)
                {
                    return;
                }
                Analytics.TrackEvent(eventName, properties);
            }
        }

        /// <summary>
        /// CrashManager Class
        /// </summary>
        class CrashManager
        {
            bool IsEnabled;
            bool DidAppCrash;
            AlertDialog alertDialog;
            internal async void Init(Context appContext)
            {
                IsEnabled = await Crashes.IsEnabledAsync();
                // Only when crashes are enabled is the last session checked; the confirmation hook
                // was installed by Initialize before the start.
                if (IsEnabled)
                {
                    Console.WriteLine("[AppCenterManager] Crashes enabled");
                    DidAppCrash = await Crashes.HasCrashedInLastSessionAsync();
                    if (DidAppCrash)
                    {
                        Console.WriteLine("[AppCenterManager] Crash detected");

                        ErrorReport report = await Crashes.GetLastSessionCrashReportAsync();
                    }
                }
            }

            internal void SetConfirmationHook(Context appContext)
            {
                // Returning true makes App Center hold pending crash reports until
                // NotifyUserConfirmation is called, which only the dialog's three buttons do.
                Crashes.ShouldAwaitUserConfirmation = ()=> {
                    CreateUserConfirmationDialog(appContext);
                    return true;
                };
            }

            void CreateUserConfirmationDialog(Context context)
            {
                // The negative, neutral and positive buttons map to DontSend, Send and AlwaysSend
                // respectively.
                alertDialog = new AlertDialog.Builder(context)
              .SetTitle("Crash detected")
              .SetMessage("A crash has been detected. Do you want to send a report to the developers?")
              .SetNegativeButton("Don't send", OnDontSendClicked)
              .SetNeutralButton("Send", OnSendClicked)
              .SetPositiveButton("Always send", OnAlwaysSendClicked)
              .Show();
            }

            void OnDontSendClicked(object sender, EventArgs e)
            {
                Crashes.NotifyUserConfirmation(UserConfirmation.DontSend);
            }
            void OnSendClicked(object sender, EventArgs e)
            {
                Crashes.NotifyUserConfirmation(UserConfirmation.Send);

            }
            void OnAlwaysSendClicked(object sender, EventArgs e)
            {
                Crashes.NotifyUserConfirmation(UserConfirmation.AlwaysSend);

            }

            /// <summary>
            /// Backed by int, so DONTSEND, SEND and ALWAYSSEND are 0, 1 and 2.
            /// </summary>
            public enum SendCrashConfirmation : int
            {
                DONTSEND,
                SEND,
                ALWAYSSEND
            }


        }
    }



}
