/*
 * Names five cloud save buttons, numbered 0 through 4 in order.
 */
namespace Spring.UI.Panel.SubPanel.CloudSave
{
    enum CloudSaveButtons
    {
        SaveToSpringServer,
        LoadFromSpringServer,
        OpenGoogleDriveInterface,
        SaveToiCloud,
        LoadFromiCloud
    }
}
