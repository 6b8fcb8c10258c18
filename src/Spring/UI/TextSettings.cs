/*
 * A static text setting, a multiplier that defaults to 1.
 */
namespace Spring.UI
{
    class TextSettings
    {
        internal static float LineHeightMultiplier = 1;
    }
}
