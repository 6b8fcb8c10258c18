namespace BrasaVel.Share
{
    /// <summary>
    /// Where a screenshot share stands.
    /// </summary>
    public enum ShareState
    {
        None,
        WaitingToDoSCreenShotGrab,
        WaitingForScreenShotToCompleteBeforeShare
    }
}
