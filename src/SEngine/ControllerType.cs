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
        PC,
        Shield,
        Count,

        // The names the TRC helper uses for the same pads.
        Switch = NintendoSwitch,
        Xbox = Xbone,
        XBOX = Xbone,
        Playstation = PS,
        DUALSHOCK = PS
    }
}
