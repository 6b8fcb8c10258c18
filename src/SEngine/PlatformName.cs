/*
 * Target platforms; Count sits before None and WINDOWS_DevelopmentBuild, so it counts only the
 * first four.
 */
namespace SEngine
{
    public enum PlatformName
    {
        iOS,
        Android,
        Steam,
        Switch,
        Count,
        None,
        WINDOWS_DevelopmentBuild
    }
}
