/*
 * NONE is explicitly 0 and four waiting states follow, so COUNT equals 5.
 */
namespace Spring.UI.Panel.SubPanel.CloudSave
{
    internal enum CloudSaveManagerState
    {
        NONE = 0,
        WAITING_SAVE,
        WAITING_LOAD,
        WAITING_GDRIVE,
        WAITING_ICLOUD,
        COUNT
    }
}
