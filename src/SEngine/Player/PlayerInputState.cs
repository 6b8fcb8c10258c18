/*
 * Holds back and confirm flags, but SetInputMap's empty body never sets them.
 */
namespace SEngine.Player
{
    public class PlayerInputState
    {
        public bool BackbuttonPressed; 
        public bool ConfirmPressed;
        public void SetInputMap(SEngine.Input.GamePadState_PreMap gamepadstates_premapped, int Player_Index, bool KeyboardSupportedForThisPlayer)
        { 
        }
    }
}
