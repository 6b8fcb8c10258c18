// Stand-in for Xamarin.Facebook's IFacebookCallback: how the SDK ends a request (a login here).
namespace Xamarin.Facebook
{
  public interface IFacebookCallback
  {
    void OnCancel();
    void OnError(FacebookException error);
    void OnSuccess(Java.Lang.Object result);
  }
}
