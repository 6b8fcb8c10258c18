using System.Collections.Generic;
using Newtonsoft.Json;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using BrasaVel.SocialPlatforms;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// The Android Facebook SDK side of the manager: signing in through LoginManager, the player's
    /// info from the login, and the friends who play from the graph.
    /// </summary>
    public partial class FacebookManager
    {
        Android.App.Activity mainActivity;
        ICallbackManager callbackManager;
        SocialSignInStateAndeErrors signInState = SocialSignInStateAndeErrors.None;
        List<FacebookUsers> userFriends;

        /// <summary>
        /// Must run before SignIn: the login reports to the callback registered here.
        /// </summary>
        public void InitializeFacebookSDK(Android.App.Activity _mainActivity)
        {
            mainActivity = _mainActivity;
            callbackManager = CallbackManagerFactory.Create();

            FacebookCallback<LoginResult> loginCallback = new FacebookCallback<LoginResult>();
            loginCallback.HandleSuccess = GotLogin;
            loginCallback.HandleCancel = () => signInState = SocialSignInStateAndeErrors.UserCancelled;
            loginCallback.HandleError = error => signInState = SocialSignInStateAndeErrors.SigninInFailed;
            LoginManager.Instance.RegisterCallback(callbackManager, loginCallback);
        }

        public ICallbackManager GetCallBackManager()
        {
            return callbackManager;
        }

        /// <summary>
        /// The user's info and friends are cleared first, so a sign-in counts as done only once
        /// both came back for this login.
        /// </summary>
        public void SignIn()
        {
            PlayerUserData = null;
            userFriends = null;
            signInState = SocialSignInStateAndeErrors.SigningIn;
            LoginManager.Instance.LogInWithReadPermissions(mainActivity, new List<string> { "public_profile", "user_friends" });
        }

        void GotLogin(LoginResult result)
        {
            Profile profile = Profile.CurrentProfile;
            PlayerUserData = new FacebookUser(result.AccessToken.Token, result.AccessToken.UserId, "", "", "", "", "", profile.Name);
            fbSessionActive = true;
            signInState = SocialSignInStateAndeErrors.SignInSuccess;

            GraphRequest.NewMyFriendsRequest(result.AccessToken, new FriendsCallback(this)).ExecuteAsync();
        }

        /// <summary>
        /// Reads the friends list the graph sends back.
        /// </summary>
        class FriendsCallback : Java.Lang.Object, GraphRequest.IGraphJSONArrayCallback
        {
            FacebookManager manager;

            public FriendsCallback(FacebookManager _manager)
            {
                manager = _manager;
            }

            public void OnCompleted(Org.Json.JSONArray objects, GraphResponse response)
            {
                manager.userFriends = JsonConvert.DeserializeObject<List<FacebookUsers>>(objects.ToString());
            }
        }

        public void SignOut()
        {
            LoginManager.Instance.LogOut();
            fbSessionActive = false;
            signInState = SocialSignInStateAndeErrors.None;
            PlayerUserData = null;
            userFriends = null;
        }

        public bool IsSignedIn()
        {
            return fbSessionActive;
        }

        public SocialSignInStateAndeErrors GetSignInState()
        {
            return signInState;
        }

        public FacebookUser GetUserInfo()
        {
            return PlayerUserData;
        }

        /// <summary>
        /// Null until the friends list came back.
        /// </summary>
        public List<FacebookUsers> GetUserFriends()
        {
            return userFriends;
        }

        /// <summary>
        /// Like the other platforms, fails at once when not signed in or the friends are not back yet.
        /// </summary>
        public void GetFriendsFromSocialPlatform(SocialPlatformManager.Del_GotListOfPlayersFromSocialPlatform callback)
        {
            if (!IsSignedIn() || userFriends == null)
            {
                callback(null, ServerCommunicationErrorType.UnknownError);
                return;
            }

            List<SocialPair> facebookfriends = new List<SocialPair>();
            for (int i = 0; i < userFriends.Count; i++)
            {
                facebookfriends.Add(new SocialPair(Spring.Comms.SocialType.Facebook, userFriends[i].id, userFriends[i].name, ""));
            }
            callback(facebookfriends, ServerCommunicationErrorType.SUCCESS);
        }
    }
}
