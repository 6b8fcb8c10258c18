// Stand-in for Xamarin.Facebook.Login's LoginManager. There is no Facebook account here: a login signs
// in one local player (this machine's user) at once, with a fresh token, and ends the registered
// callback with success; LogOut forgets the token and profile.
using System;
using System.Collections.Generic;
using Android.App;

namespace Xamarin.Facebook.Login
{
  public class LoginManager
  {
    public static LoginManager Instance { get; } = new LoginManager();

    IFacebookCallback callback;

    public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback _callback)
    {
      callback = _callback;
    }

    public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
    {
      AccessToken.CurrentAccessToken = new AccessToken(Guid.NewGuid().ToString("N"), Environment.UserName);
      Profile.CurrentProfile = new Profile(Environment.UserName);
      Console.WriteLine("[Facebook] signed in " + Profile.CurrentProfile.Name);
      if (callback != null)
      {
        callback.OnSuccess(new LoginResult(AccessToken.CurrentAccessToken));
      }
    }

    public void LogOut()
    {
      AccessToken.CurrentAccessToken = null;
      Profile.CurrentProfile = null;
    }
  }
}
