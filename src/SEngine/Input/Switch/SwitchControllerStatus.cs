/*
 * Holds the state of one Switch controller as public fields: connection, layout, orientation, id,
 * player and controller indices, LED index, four RGBA colour sets and stick positions. The
 * constructor sizes the held-button array by ControllerButton.Count, and UpdateButtonPressed
 * writes one flag at a time through a ref parameter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input.Switch
{
    public class SwitchControllerStatus
    {
        public bool IsConnected;
        public SwitchOrient thisOrient;
        public SwitchConfig thisconfig;
        public SwitchID thisID;
        public bool isleft;
        public int PlayerIndex;
        public int ControllerIndex;
        public byte LedIndex;
        /// <summary>
        /// Each colour is stored as four separate bytes, R, G, B and A.
        /// </summary>
        public byte firstMainR;
        public byte firstMainG;
        public byte firstMainB;
        public byte firstMainA;
        public byte secondMainR;
        public byte secondMainG;
        public byte secondMainB;
        public byte secondMainA;
        public byte firstSubR;
        public byte firstSubG;
        public byte firstSubB;
        public byte firstSubA;
        public byte secondSubR;
        public byte secondSubG;
        public byte secondSubB;
        public byte secondSubA;

        public bool isAnyButtonPressed;
        /// <summary>
        /// One flag for each ControllerButton value below Count, indexed by that value.
        /// </summary>
        public bool[] switchButtonTypeHeld;

        public Vector2 LeftAxisPos;
        public Vector2 RightAxisPos;

        public SwitchControllerStatus()
        {
            switchButtonTypeHeld = new bool[(int)ControllerButton.Count];
        }

        public void UpdateSwitchState(int ControllerNum)
        {
        }

        /// <summary>
        /// Clears the flag, then sets it only when buttonState is true, so the result always equals
        /// buttonState. For example, a held flag of true with a state of false ends as false.
        /// </summary>
        public void UpdateButtonPressed(ref bool buttonHeld, bool buttonState)
        {
            buttonHeld = false;
            if(buttonHeld == false && buttonState == true)
            {
                buttonHeld = true;
            }
        }
    }
}
