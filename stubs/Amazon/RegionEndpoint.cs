// Part of the small working replacement for the old AWS client surface (see AmazonDynamoDBClient):
// the region the game names. The replacement works on a local folder, so the region is only named.
namespace Amazon
{
  public class RegionEndpoint
  {
    public static readonly RegionEndpoint USWest2 = new RegionEndpoint();
  }
}
