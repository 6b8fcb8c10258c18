// Stand-in for the Google Play games wrapper's ShowLeaderboardsStatusKind: the values the callers use.
namespace GooglePlayServices
{
  public enum ShowLeaderboardsStatusKind
  {
  }
}
