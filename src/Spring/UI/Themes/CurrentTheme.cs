/*
 * Static theme settings shared by the whole UI, which each theme setter overwrites.
 */
using Microsoft.Xna.Framework;

namespace Spring.UI.Themes
{
    public class CurrentTheme
    {
        public static float LineWidth = 3f;
        public static bool RenderTextInCaps = false;
        public static UIButtonStyle ButtonStyle;
    }
}
