// Stand-in for Xamarin.Facebook.Login's LoginResult: what a successful login hands back.
namespace Xamarin.Facebook.Login
{
  public class LoginResult : Java.Lang.Object
  {
    public LoginResult(AccessToken accessToken)
    {
      AccessToken = accessToken;
    }

    public AccessToken AccessToken { get; private set; }
  }
}
