using Microsoft.Xna.Framework;
using SEngine.Input;

namespace SEngine.Player
{
    /// <summary>
    /// Holds one player's touch, generic input and mapped input, and the XNA index used to read
    /// that player's controller.
    /// </summary>
    public class Player
    {
        /// <summary>
        /// Index of a finger in TouchInput's per-touch arrays.
        /// </summary>
        public enum TouchIndex
        {
            FINGER1
        }

        /// <summary>
        /// This is a reference to the 1 place  
        /// anyone can find info about the track pad and mobile screen 
        /// </summary>
        public static TouchInput TouchInputRef;


        public TouchInput touchinput;
        public InputMap inputmap;
        /// <summary>
        /// value of 0 = player 1, Always true 
        /// 3 = player 4
        /// </summary>
        public int PlayerIndex = 0;
        public GenericInput genericinput;

        Microsoft.Xna.Framework.PlayerIndex XnaIndex;
        /// <summary>
        /// PlayerID is cast straight to the XNA PlayerIndex, so 0 to 3 map to One to Four.
        /// </summary>
        public Player(int PlayerID, bool UseMobileButtons = true, bool UseController = true)
        {
            this.PlayerIndex = PlayerID;
            this.XnaIndex = (Microsoft.Xna.Framework.PlayerIndex)PlayerID;
            touchinput = new TouchInput();
            genericinput = new GenericInput(UseMobileButtons);
            inputmap = new InputMap();
        }
        /// <summary>
        /// Changes only the controller slot; PlayerIndex stays as it was, so touch handling stays
        /// with player 0.
        /// </summary>
        public void SetPlayerIndexForController(int NewPlayerID)
        {
            this.XnaIndex = (Microsoft.Xna.Framework.PlayerIndex)NewPlayerID;
        }

        public Microsoft.Xna.Framework.PlayerIndex GetPlayerIndexForController()
        {
            return XnaIndex;
        }
        public void UpdatePlayer(float DeltaTime)
        {
            // Only player 0 reads touch, and the shared static TouchInputRef always points at
            // player 0's touch state.
            if (PlayerIndex == 0)
            {
                touchinput.SetTouchInput(DeltaTime);
                TouchInputRef = touchinput;
            }
            genericinput.UpdateGenericInput(XnaIndex);

            // Must run after UpdateGenericInput so the map is built from this frame's input.
            this.inputmap.SetUp(genericinput);





        }

    }
}
