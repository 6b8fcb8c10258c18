// Stand-in for Xamarin.Android's Android.Content.ComponentName: the package and name of a component.
namespace Android.Content
{
  public sealed class ComponentName : Java.Lang.Object
  {
    readonly string package;
    readonly string name;

    internal ComponentName(string package, string name)
    {
      this.package = package;
      this.name = name;
    }

    public override string ToString()
    {
      return "ComponentInfo{" + package + "/" + name + "}";
    }
  }
}
