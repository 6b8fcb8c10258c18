// Stand-in for Xamarin.Facebook's GraphResponse: the reply to a graph request; it carries no error here.
namespace Xamarin.Facebook
{
  public class GraphResponse : Java.Lang.Object
  {
  }
}
