/*
 * Switch play mode: None, Handheld or Console.
 */
namespace SEngine.Input.Switch
{
    public enum SwitchMode
    {
        None,
        Handheld,
        Console
    }
}
