/*
 * Holds one internal static switch, RunTests, which starts false.
 */
namespace BrasaVel
{
    class SocialFlagSettings
    {
        internal static bool RunTests = false;

    }
}
