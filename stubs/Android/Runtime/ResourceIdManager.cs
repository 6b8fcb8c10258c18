// Stand-in for Xamarin.Android's Android.Runtime.ResourceIdManager: on Android it renumbers the
// resource ids of library designers to the app's. Here every Resource designer is in the one program,
// so the ids already are the app's and there is nothing to renumber.
namespace Android.Runtime
{
  public static class ResourceIdManager
  {
    public static void UpdateIdValues()
    {
    }
  }
}
