namespace Spring.UI.Panel.SubPanel.DisplayName
{
    /// <summary>
    /// The display name page's bottom bar buttons, in the order DisplayNameManager adds their
    /// labels (Change, then Refresh).
    /// </summary>
    enum bottombarButtons
    {
        OK,
        REFRESH
    }
}
