// Stand-in for Xamarin.Android's Android.Media.AudioManager. Other programs' music can't be seen from
// here, so none is taken to be playing.
namespace Android.Media
{
  public class AudioManager : Java.Lang.Object
  {
    public bool IsMusicActive
    {
      get { return false; }
    }
  }
}
