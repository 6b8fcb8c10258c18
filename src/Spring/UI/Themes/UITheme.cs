/*
 * TDD2 is 0, so the default theme is TDD2, not TDD1.
 */
namespace Spring.UI.Themes
{
    public enum UITheme
    {
        TDD2,
        Fishing,
        TDD1
    }
}
