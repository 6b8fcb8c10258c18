/*
 * Public button styles; SIMPLE is 0, so it is the default style.
 */
namespace Spring.UI.Themes
{
    public enum UIButtonStyle
    {
        SIMPLE,
        SIMPLEOUTLINE,
        NINE_SLICE
    }
}
