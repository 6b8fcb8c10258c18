// Stand-in for Xamarin.Facebook's ICallbackManager: takes the activity results of the SDK's screens.
using Android.Content;

namespace Xamarin.Facebook
{
  public interface ICallbackManager
  {
    bool OnActivityResult(int requestCode, int resultCode, Intent data);
  }
}
