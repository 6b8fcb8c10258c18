// Stand-in for Xamarin.Facebook's Profile: the signed-in user's public profile (see LoginManager).
namespace Xamarin.Facebook
{
  public class Profile : Java.Lang.Object
  {
    public Profile(string name)
    {
      Name = name;
    }

    public static Profile CurrentProfile { get; internal set; }

    public string Name { get; private set; }
  }
}
