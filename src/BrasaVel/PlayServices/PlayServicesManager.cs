/*
 * Wraps one GooglePlayServicesManager for sign-in, achievements, leaderboards, score submission
 * and friend lists. The constructor subscribes static handlers to its connection and dialog
 * events. The connection handlers write the outcome into the static lastKnownSignInStatus, which
 * SignIn sets to SIGNING_IN before connecting, so callers can poll it. Most actions check
 * IsSignedIn first and return false or do nothing when not connected. GetFriends keeps its
 * callback in a field, and GotFriendsCallback turns the loaded id and name lists into SocialPair
 * entries before calling it.
 */
using Android.App;
using GooglePlayServices;
using System;
using System.Collections.Generic;
using BrasaVel.GameCenter;
using BrasaVel.SocialPlatforms;
using Spring.Comms;

namespace BrasaVel.PlayServices
{
    class PlayServicesManager
    {
        public GooglePlayServicesManager gpgsm;
        /// <summary>
        /// Static, so every instance shares it; only SignIn and the connection handlers below
        /// assign it.
        /// </summary>
        public static SignInStatusKind lastKnownSignInStatus;

        /// <summary>
        /// Within this class only lastKnownSubmittingScoreStatus is ever assigned, by SubmitScore;
        /// the rest keep whatever other code sets.
        /// </summary>
        public static ShowAchievementsStatusKind lastKnownShowAchievementsStatus;
        public static ShowLeaderboardsStatusKind lastKnownShowLeaderboardsStatus;
        public static SubmittingScoreStatusKind lastKnownSubmittingScoreStatus;
        public static SubmittingScoreChainedStatusKind lastKnownSubmittingScoreChainedStatus;
        public static SubmittingAchievementStatusKind lastKnownSubmittingAchievementStatus;
        public static SubmittingAchievementChainedStatusKind lastKnownSubmittingAchievementChainedStatus;

        public PlayServicesManager(Activity _mainActivity)
        {
            gpgsm = new GooglePlayServicesManager(_mainActivity);
            gpgsm.onConnected += GPGS_OnConnected;
            gpgsm.onConnectionFailed += GPGS_OnConnectionFailed;
            // Assigned with = rather than +=, so it replaces any handler already held by that
            // member.
            gpgsm.onConnectionSuspended = GPGS_OnConnectionSuspended;
            gpgsm.onDisconnected += GPGS_OnDisconnected;
            gpgsm.onDoneShowingAchievements += GPGS_OnDoneShowingAchievements;
            gpgsm.onDoneShowingLeaderboards += GPGS_OnDoneShowingLeaderboards;
        }

        public bool LoggedOutOrRefusedLogin
        {
            get
            {
                return gpgsm.LoggedOutOrRefusedLogin;
            }
        }

        /// <summary>
        /// The handlers are static so they can write the static status fields; events from any
        /// instance update the same values.
        /// </summary>
        static void GPGS_OnConnected(string _playerID, string _playerDisplayName)
        {
            Console.WriteLine("GPGS_OnConnected: playerID=" + _playerID + ",playerName=" + _playerDisplayName);
            lastKnownSignInStatus = SignInStatusKind.SIGN_IN_SUCCEEDED;
        }
        static void GPGS_OnConnectionFailed()
        {
            Console.WriteLine("GPGS_OnConnectionFailed");
            lastKnownSignInStatus = SignInStatusKind.SIGN_IN_FAILED;


        }

        /// <summary>
        /// Suspension only logs, so lastKnownSignInStatus keeps its previous value.
        /// </summary>
        static void GPGS_OnConnectionSuspended()
        {
            Console.WriteLine("GPGS_OnConnectionSuspended");
        }

        /// <summary>
        /// A disconnect sets the same SIGN_IN_FAILED value as a failed connection, so a poller
        /// cannot tell the two apart.
        /// </summary>
        static void GPGS_OnDisconnected()
        {
            Console.WriteLine("GPGS_OnDisconnected");
            lastKnownSignInStatus = SignInStatusKind.SIGN_IN_FAILED;
        }

        static void GPGS_OnDoneShowingAchievements()
        {
            Console.WriteLine("GPGS_OnDoneShowingAchievements");

        }

        static void GPGS_OnDoneShowingLeaderboards()
        {
            Console.WriteLine("GPGS_OnDoneShowingLeaderboards");
        }

        
        public void SignIn()
        {
            // Set before Connect so that a result handler fired during Connect overwrites it;
            // setting it afterwards would hide that result.
            lastKnownSignInStatus = SignInStatusKind.SIGNING_IN;
            gpgsm.Connect();
        }

        public bool IsSignedIn()
        {
            return gpgsm.IsConnected;
        }



        /// <summary>
        /// Returns true as soon as the dialog is requested; the done-showing event only logs.
        /// </summary>
        public bool ShowAchievements() //achievements uses an intent to post up the users achievements dialog, thus we just wait for the dialog to be removed after use.
        {
            if (IsSignedIn())
            {
                gpgsm.ShowAchievements();
            

                return true;
            }

            return false;
        }

        public void SubmitAchievementChained(List< AchievementSubmissionData>_orderedData)
        {
            // Reconnect is only requested here; the loop below runs straight away and does not
            // wait for it.
            if (!IsSignedIn())
            {
                if (gpgsm != null)
                {
                    gpgsm.Reconnect();
                }
            }



            if(_orderedData!=null)
            {

                if (gpgsm != null)
                {
                    foreach(AchievementSubmissionData data in _orderedData)
                    {
                        // Progress below 100 is not sent, e.g. 99.5 is skipped and 100.0 is
                        // submitted.
                        if (data.value >= 100.0f) //only submit fully completed achievements as play services uses steps
                        {
                            gpgsm.SubmitAchievement(data.identifier);
                        }
                       
                    }
                }
            }
        }

        
        public bool ShowLeaderboard(string id) //leaderboard uses an intent to post up the users leaderboard dialog, thus we just wait for the dialog to be removed after use.)
        {
            if (IsSignedIn())
            {
                gpgsm.ShowLeaderboards(id);
                return true;
            }

            return false;

        }
        
        /// <summary>
        /// The status becomes SUCCEEDED as soon as the call returns, not on a server reply; while
        /// signed out nothing is sent and the status is untouched.
        /// </summary>
        public void SubmitScore(string id, int value)
        {
            if (IsSignedIn())
            {

                if (gpgsm != null)
                {
                    gpgsm.SubmitLeaderboardScore(id, value);

                    lastKnownSubmittingScoreStatus = SubmittingScoreStatusKind.SUBMITTING_SCORE_SUCCEEDED;
                }
            }
        }

        public void SignOut()
        {
            gpgsm.Disconnect();
          

        }

        /// <summary>
        /// Returns null whenever the manager is not connected.
        /// </summary>
        public string GetPlayerUID()
        {
            if (gpgsm.IsConnected)
            {
                return gpgsm.GetPlayerID();
            }

            return null;
            
        }

        public string GetPlayerName()
        {
            if (gpgsm.IsConnected)
            {
                return gpgsm.GetPlayerName();
            }

            return null;
            
        }

        /// <summary>
        /// Holds one callback only; a second GetFriends before the first load replies replaces it,
        /// so both replies go to the newer callback.
        /// </summary>
        SocialPlatformManager.Del_GotListOfPlayersFromSocialPlatform delegateCallback;

        public void GetFriends(SocialPlatformManager.Del_GotListOfPlayersFromSocialPlatform callback)
        {
            // When not connected, starts a connection and at once reports UnknownError with a null
            // list, so the caller must ask again after sign-in.
            if (!gpgsm.IsConnected)
            {
                gpgsm.Connect();
                callback(null, ServerCommunicationErrorType.UnknownError);
                return;
            }

            delegateCallback = callback;
            gpgsm.LoadConnectedPlayers(GotFriendsCallback);
            
        }

        void GotFriendsCallback(List<string> ids, List<string> names)
        {
            List<SocialPair> gamecenterfriends = new List<SocialPair>();
            // Pairs ids[i] with names[i] by position, so names must be in the same order and at
            // least as long as ids.
            for (int i = 0; i < ids.Count; i++)
            {
                SocialPair s = new SocialPair(SocialType.GoogleCloud, ids[i], names[i], "");
                gamecenterfriends.Add(s);

            }
            delegateCallback(gamecenterfriends, ServerCommunicationErrorType.SUCCESS);
        }


    }
}
