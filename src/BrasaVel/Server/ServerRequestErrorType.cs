namespace BrasaVel.Server
{
    /// <summary>
    /// How a server request ended, as the Do* request classes report it. NoError_EverythingIsGreat
    /// comes first: a reply that is not given an error keeps the field's default and counts as a
    /// success (DoRegisterAccount relies on this).
    /// </summary>
    public enum ServerRequestErrorType
    {
        NoError_EverythingIsGreat,
        NoInternet,
        ServerTimeOut,
        Unassigned_None,
        PixID_NotFound,
        PixID_Ghosted,
        PixID_Conflict,
        Facebook_RejectAToken,
        FriendCode_NotFound,
        Sucess = NoError_EverythingIsGreat
    }
}
