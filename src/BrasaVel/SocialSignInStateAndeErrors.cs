namespace BrasaVel
{
    /// <summary>
    /// Where a sign-in to a social platform stands.
    /// </summary>
    public enum SocialSignInStateAndeErrors
    {
        None,
        SigningIn,
        SignInSuccess,
        SigninInFailed,
        UserCancelled
    }
}
