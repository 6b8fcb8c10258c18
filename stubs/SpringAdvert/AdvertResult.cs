// Part of the SpringAdvert stand-in (see AdvertManager): the results an ad can end with, the values the game's
// callers test. The ad player's two names for a fully watched ad (FinishedSuccessfully, which AdPlayer tests,
// and SUCCESS, which the event menu tests) are one value.
namespace SpringAdvert
{
  public enum AdvertResult
  {
    NOT_PREPARED,
    Started,
    Success,
    Failure,
    ERROR,
    ALREADY_PLAYED,
    USER_CLOSED,
    NO_VIDEOS_AVAILABLE,
    ExceededLimit,
    AdPlayer_DidNotShowAd,
    AdPlayer_DismissedWithDesiredCountMet,
    AdPlayer_DisruptiveAdNotCompleted,
    AdPlayer_Interrupted,
    AdPlayer_NoAd,
    FinishedSuccessfully,
    SUCCESS = FinishedSuccessfully
  }
}
