/*
 * Outcome stored in SwitchControllerConfig.appletResult; ClearAppletResult resets it to None.
 */
namespace SEngine.Input.Switch
{
    public enum AppletResultType
    {
        None,
        Success,
        Canceled
    }
}
