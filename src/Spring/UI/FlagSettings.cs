/*
 * Static UI flags and a reference delta-time value, shared as global settings.
 */
namespace Spring.UI
{
    class FlagSettings
    {
        internal static float ReferencedDeltaTime = .3f;
        internal static bool BackButtonOnMainPanel = true;
        internal static bool RemoveSubPanelBackButtonIfLandScape = true;
    }
}
