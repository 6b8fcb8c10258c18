namespace BrasaVel
{
    /// <summary>
    /// The result a feedback entry or a platform friends request carries. None comes first: it
    /// means no result yet (ServerFriends.FriendCodeError starts at it and is reset to it).
    /// </summary>
    public enum ServerCommunicationErrorType
    {
        None,
        SUCCESS,
        UnknownError,
        NotFound,
        TIMEOUT,
        NO_SERVER,
        NO_INTERNET,
        BAD,

        // The names the readers use for the values above.
        NO_ERROR = SUCCESS,
        SOCIAL_OK = SUCCESS,
        NONE = SUCCESS,
        UNKNOWN = UnknownError,
        NO_USER_WITH_FRIENDCODE = NotFound,
        NOSERVER = NO_SERVER,
        NOINTERNET = NO_INTERNET
    }
}
