namespace PixelDice
{
    /// <summary>
    /// Slots of Achievements_EntriesGrid's DirectionalRect: two left-arrow frames, then two
    /// right-arrow frames.
    /// </summary>
    public enum Positions
    {
        LEFT_Closed,
        LEFT_Open,
        RIGHT_Closed,
        RIGHT_Open
    }
}
