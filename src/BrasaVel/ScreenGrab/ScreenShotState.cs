namespace BrasaVel.ScreenGrab
{
    /// <summary>
    /// A screenshot goes None, TakingShot, ShotTaken, then back to None.
    /// </summary>
    public enum ScreenShotState
    {
        None,
        TakingShot,
        ShotTaken
    }
}
