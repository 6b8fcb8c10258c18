namespace BrasaVel.CloudSave
{
    /// <summary>
    /// Where the last cloud save or load stands. The server requests report under the second set
    /// of names, which are the same states.
    /// </summary>
    public enum CloudSaveState
    {
        NONE,
        WAITING_RESPONSE,
        SAVE_SUCCESS,
        SAVE_FAIL,
        NOT_SIGNED_IN,
        TIME_OUT,
        NO_NETWORK_CONNECTION,
        NO_SAVE_FOUND,
        FOUND_STANDARD_SAVE,
        EMPTY_CLOUD_SAVE,
        UNSUPPORTED_TASK,
        Loading_LoadError,

        Saving_SaveSuccess = SAVE_SUCCESS,
        Saving_SaveFailed = SAVE_FAIL,
        ErrorNotSignedIn = NOT_SIGNED_IN,
        Error_TimeOut = TIME_OUT,
        Error_NoServer = NO_NETWORK_CONNECTION,
        Error_StringNullOrEmpty = EMPTY_CLOUD_SAVE,
        Loading_Success = FOUND_STANDARD_SAVE
    }
}
