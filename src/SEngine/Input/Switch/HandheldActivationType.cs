/*
 * The handheld setting passed to SwitchControllerConfig.InitializeSwitchConsole: Single or Dual.
 */
namespace SEngine.Input.Switch
{
    public enum HandheldActivationType
    {
        Single,
        Dual
    }
}
