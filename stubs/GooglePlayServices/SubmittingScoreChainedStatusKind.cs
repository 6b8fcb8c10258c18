// Stand-in for the Google Play games wrapper's SubmittingScoreChainedStatusKind: the values the callers use.
namespace GooglePlayServices
{
  public enum SubmittingScoreChainedStatusKind
  {
  }
}
