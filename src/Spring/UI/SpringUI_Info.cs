/*
 * Static layout sizes and switches for the social UI, plus the list of category buttons to show.
 * AvailableButtonsList has no initializer, so it is null until assigned. MainPanelWidth of 250 is
 * the slide distance used by SocialRenderMainPanel.
 */
using System.Collections.Generic;

namespace Spring.UI
{
    class SpringUI_Info
    {
        internal static float MainPanelWidth = 250;
        internal static bool PanelsWillLerpOn_OnStart = false;
        internal static bool PanelsWillLerpOffOnExit = false;
        internal static float HeaderPanelHeight = 80;
        internal static float SubHeaderPanelHeight = 40;
        internal static List<SpringUI_Category> AvailableButtonsList;

        internal static float ButtonTouchIncreaseBuffer;

        internal static bool UseAldezoServerCloudSave = true;

    }
}
