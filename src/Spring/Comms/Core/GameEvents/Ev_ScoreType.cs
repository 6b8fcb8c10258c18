namespace Spring.Comms.Core.GameEvents
{
    /// <summary>
    /// Count follows the two real score kinds and is not a score kind.
    /// </summary>
    public enum Ev_ScoreType
    {
        Personalbest = 0,
        Additive = 1,
        Count=2,
        // The names UserEvent uses: Overwrite keeps the best score, Add adds to the total.
        Overwrite = Personalbest,
        Add = Additive
    }
}
