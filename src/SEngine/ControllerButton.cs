/*
 * Names controller buttons and button-diagram icons as integer values counted up from XboxA, with
 * the last group giving second names to earlier entries.
 */
namespace SEngine
{
    public enum ControllerButton
    {
        XboxA,
        XboxB,
        XboxX,
        XboxY,
        RB,
        LB,
        RT,
        LT,
        Start,
        Back,
        DpadNeutral,
        DpadUp,
        DpadRight,
        DpadDown,
        DPadLeft,
        StickMovement,
        DpadMovement,
        None,
        SwitchLeftSL_Bumper,
        SwitchLeftSR_Bumper,
        SwitchRightSL_Bumper,
        SwitchRightSR_Bumper,
        Switch_Quad_TopOn,
        Switch_Quad_RightOn,
        Switch_Quad_DownOn,
        Switch_Quad_LeftOn,
        Switch_Quad_NothingOn,
        NoButtonController,
        FullController_Lbumper,
        FullController_RBumper,
        /// <summary>
        /// Count equals 30 and sizes SwitchControllerStatus.switchButtonTypeHeld, so only the
        /// values before it have a slot there; Hold through Controller_BlankButton (31 to 35) fall
        /// past the end of that array.
        /// </summary>
        Count,
        Hold,
        LeftStick_DiagramOnly,
        RightStick_DiagramOnly,
        Playstation_Touchpad,
        Controller_BlankButton,

        // The names the TRC helper uses for the same buttons.
        Controller_A = XboxA,
        Controller_B = XboxB,
        Controller_X = XboxX,
        Controller_Y = XboxY,
        Controller_LB = LB,
        Controller_RB = RB,
        Controller_Start = Start,
        Controller_Select = Back

    }
}
