namespace Spring.UI.Panel.SubPanel.CloudSave
{
    /// <summary>
    /// Index of each of the two saves' panels in CloudSaveComparisonManager's comparisonPanels.
    /// </summary>
    enum CloudSaveComparisonPanelIndex
    {
        LEFT,
        RIGHT
    }
}
