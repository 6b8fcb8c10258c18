// Stand-in for Xamarin.Android's Android.Resource: the ids of Android's own resources that the code names.
namespace Android
{
  public static class Resource
  {
    public static class Drawable
    {
      public const int IcDialogInfo = 17301659;
    }
  }
}
