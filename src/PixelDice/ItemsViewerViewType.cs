namespace PixelDice
{
    /// <summary>
    /// Views that filter items by element, with the Dfence_ values covering the defence side of
    /// each element.
    /// </summary>
    public enum ItemsViewerViewType
    {
        All,
        CurrentlyHeldInINventoryView,
        Collected,//ie the player has not used them yet.
        Neutral,
        Fire,
        Water,
        Forest,
        Poison,
        Health,
        Dfence_Neutral,
        Dfence_Fire,
        Dfence_Water,
        Dfence_Forest,
        Dfence_Poison,
        Dfence_Health,
        Special
    }
}
