// Stand-in for Xamarin.Facebook's AccessToken: the token of the signed-in user (see LoginManager).
namespace Xamarin.Facebook
{
  public class AccessToken : Java.Lang.Object
  {
    public AccessToken(string token, string userId)
    {
      Token = token;
      UserId = userId;
    }

    public static AccessToken CurrentAccessToken { get; internal set; }

    public string Token { get; private set; }

    public string UserId { get; private set; }
  }
}
