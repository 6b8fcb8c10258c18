// Stand-in for Xamarin.Android's Android.OS.Environment: the shared storage folders are folders of the
// same name under the user's data folder (LocalApplicationData/PixelDice).
namespace Android.OS
{
  public static class Environment
  {
    public const string DirectoryPictures = "Pictures";

    public static Java.IO.File GetExternalStoragePublicDirectory(string type)
    {
      return new Java.IO.File(Android.Content.Context.DataFolder(type));
    }
  }
}
