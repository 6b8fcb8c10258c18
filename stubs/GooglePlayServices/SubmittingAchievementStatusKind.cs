// Stand-in for the Google Play games wrapper's SubmittingAchievementStatusKind: the values the callers use.
namespace GooglePlayServices
{
  public enum SubmittingAchievementStatusKind
  {
  }
}
