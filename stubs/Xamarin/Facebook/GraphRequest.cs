// Stand-in for Xamarin.Facebook's GraphRequest, for the one request the code makes: the user's friends
// who use the app. The stand-in's user is the local player alone, so the list comes back empty.
namespace Xamarin.Facebook
{
  public class GraphRequest : Java.Lang.Object
  {
    public interface IGraphJSONArrayCallback
    {
      void OnCompleted(Org.Json.JSONArray objects, GraphResponse response);
    }

    readonly IGraphJSONArrayCallback callback;

    GraphRequest(IGraphJSONArrayCallback _callback)
    {
      callback = _callback;
    }

    public static GraphRequest NewMyFriendsRequest(AccessToken accessToken, IGraphJSONArrayCallback callback)
    {
      return new GraphRequest(callback);
    }

    public void ExecuteAsync()
    {
      callback.OnCompleted(new Org.Json.JSONArray("[]"), new GraphResponse());
    }
  }
}
