// Stand-in for Xamarin.Facebook's CallbackManagerFactory. The stand-in SDK opens no screen (its login
// ends at once), so no activity result is ever its own: OnActivityResult reports it did not handle one.
using Android.Content;

namespace Xamarin.Facebook
{
  public static class CallbackManagerFactory
  {
    public static ICallbackManager Create()
    {
      return new CallbackManager();
    }

    class CallbackManager : ICallbackManager
    {
      public bool OnActivityResult(int requestCode, int resultCode, Intent data)
      {
        return false;
      }
    }
  }
}
