// Stand-in for the Google Play games wrapper's SubmittingAchievementChainedStatusKind: the values the callers use.
namespace GooglePlayServices
{
  public enum SubmittingAchievementChainedStatusKind
  {
  }
}
