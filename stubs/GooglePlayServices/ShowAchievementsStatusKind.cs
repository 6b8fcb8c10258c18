// Stand-in for the Google Play games wrapper's ShowAchievementsStatusKind: the values the callers use.
namespace GooglePlayServices
{
  public enum ShowAchievementsStatusKind
  {
  }
}
