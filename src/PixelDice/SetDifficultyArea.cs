namespace PixelDice
{
    /// <summary>
    /// The event difficulty stored in PlayerStats.LastDifficultyForEvent; DifficultySelector writes
    /// 0 for Easy.
    /// </summary>
    public enum SetDifficultyArea
    {
        Easy
    }
}
