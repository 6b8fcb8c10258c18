// Stand-in for the Google Play games wrapper's SubmittingScoreStatusKind: the values the callers use.
namespace GooglePlayServices
{
  public enum SubmittingScoreStatusKind
  {
    SUBMITTING_SCORE_SUCCEEDED
  }
}
