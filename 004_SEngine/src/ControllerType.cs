namespace SEngine
{
    /// <summary>
    /// Count follows the real controller types and gives their number.
    /// </summary>
    public enum ControllerType
    {
        NintendoSwitch,
        Xbone,
        PS,
        Count
    }
}
