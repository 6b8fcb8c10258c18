// Stand-in for the Google Play games wrapper's SignInStatusKind: the values the callers use.
namespace GooglePlayServices
{
  public enum SignInStatusKind
  {
    SIGNING_IN,
    SIGN_IN_SUCCEEDED,
    SIGN_IN_FAILED
  }
}
