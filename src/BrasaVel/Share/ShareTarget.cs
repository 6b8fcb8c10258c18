namespace BrasaVel.Share
{
    /// <summary>
    /// Where a screenshot is shared to; the callers only pass it on, so it names no target yet.
    /// </summary>
    public enum ShareTarget
    {
    }
}
