/*
 * Static IAP settings: a server timeout value and a unit-test switch.
 */
namespace SpringIAP
{
    internal class SpringIAPFlagSettings
    {
        internal static float ServerTimOutTime = 30f;
        internal static bool RunUnitTest = false;
    }
}
