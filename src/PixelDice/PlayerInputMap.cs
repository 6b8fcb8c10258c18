/*
 * Turns one frame of gamepad, keyboard and mobile button state into plain boolean flags for a
 * single player. SetPlayerInputState rewrites the flags on each call, so they describe only the
 * current frame. Keyboard and mobile back input counts only for player index 0, while gamepad
 * input and the keys for dice, navigation and confirm count for any index. The method never clears
 * Quit, so once Escape is pressed it stays true until other code resets it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;

namespace PixelDice
{
    /// <summary>
    /// This stores the current input state or button setup for the players controls, whether gamepad or keyboard
    /// </summary>
    [Serializable]
    public class PlayerInputMap
    {
        /// <summary>
        /// These four flags and StopAllDiceButtonTaped are fed only from the number keys 1 to 5,
        /// not from gamepad or mobile buttons.
        /// </summary>
        public bool StopDice1Tapped;
        public bool StopDice2Tapped;
        public bool StopDice3Tapped;
        public bool StopDice4Tapped;
        public bool StopAllDiceButtonTaped;
        public bool BackButtonHeld;
        public bool BackbuttonPressed;
        public bool BackButtonReleased;

        public bool DoReRoll; 
        public bool ConfirmAttack;
        public bool LockSelectedDice;

        public bool LeftNavTapped;
        public bool RightNavTapped;

        /// <summary>
        /// Only set to true by SetPlayerInputState, never reset there.
        /// </summary>
        public bool Quit;

        /// <summary>
        /// This sets up the fields in the class to hold an overall input state for the player
        /// </summary>
        /// <param name="gamepadstateforthisplayer"></param>
        /// <param name="MultiTouchTapArray"></param>
        public void SetPlayerInputState(GamePadState_PreMap gamepadstateforthisplayer,int PlayerIndex, Vector2[] MultiTouchTapArray,MobileButtonState_PreMap mobilebuttons)
        {
            // Because && binds tighter than ||, the gamepad back tap counts for any PlayerIndex,
            // while Backspace and the mobile back button need PlayerIndex 0.
            if (gamepadstateforthisplayer.BackButtonIsTapped || PC_KeyState.BackSpace_Pressed && PlayerIndex == 0 || mobilebuttons.MobileBackButtonIsTapped && PlayerIndex == 0)
            {
                BackbuttonPressed = true;
            }
            else
            {
                BackbuttonPressed = false;
            }


            if (PC_KeyState.Escape_Pressed && PlayerIndex == 0 )
            {
                Quit = true;
            }

            if (gamepadstateforthisplayer.BackButtonIsTapped || PC_KeyState.BackSpace_Pressed && PlayerIndex == 0 || mobilebuttons.MobileBackButtonIsTapped && PlayerIndex == 0)
            {
                BackbuttonPressed = true;
            }
            else
            {
                BackbuttonPressed = false;
            }

            // Held and Released follow the same grouping as the pressed check, so each of the
            // three back states has its own source flags on every device.
            if (gamepadstateforthisplayer.BackButtonIsHeld || PC_KeyState.BackSpace_Held && PlayerIndex == 0 || mobilebuttons.MobileBackButtonIsHeld && PlayerIndex == 0)
            {
                BackButtonHeld = true;
            }
            else
            {
                BackButtonHeld = false;
            }


            if (gamepadstateforthisplayer.BackButtonIsReleased || PC_KeyState.BackSpace_Released && PlayerIndex == 0 || mobilebuttons.MobileBackButtonIsReleased && PlayerIndex == 0)
            {
                BackButtonReleased = true;
            }
            else
            {
                BackButtonReleased = false;
            }


            // One press of A or Space sets both LockSelectedDice and DoReRoll, and the Space key
            // is not limited to player 0.
            if (gamepadstateforthisplayer.A_buttonPressed || PC_KeyState.Space_Pressed)  
            {
                LockSelectedDice = true;
                DoReRoll = true;
                
            }
            else
            {
                DoReRoll = false;
                LockSelectedDice = false;
            }

            if (gamepadstateforthisplayer.DPad_L_Pressed || PC_KeyState.Left_Pressed)
            {
                LeftNavTapped = true;
            }
            else
            {
                LeftNavTapped = false;
            }

            if (gamepadstateforthisplayer.DPad_R_Pressed || PC_KeyState.Right_Pressed)
            {
                RightNavTapped = true;
            }
            else
            {
                RightNavTapped = false;
            }



            // Assigned straight from the key state, so each flag is true only on the frame the key
            // is tapped.
            StopDice1Tapped = PC_KeyState.Key_1IsTapped;
            StopDice2Tapped = PC_KeyState.Key_2IsTapped;
            StopDice3Tapped = PC_KeyState.Key_3IsTapped;
            StopDice4Tapped = PC_KeyState.Key_4IsTapped;
            StopAllDiceButtonTaped = PC_KeyState.Key_5IsTapped;
            
           // B on the gamepad or Enter on the keyboard confirms; nothing here maps a mobile button
           // to it.
           if (gamepadstateforthisplayer.B_buttonPressed || PC_KeyState.Enter_Pressed)
           {
               ConfirmAttack = true;
           }
           else
           {
               ConfirmAttack = false;
           }
        }

    }
}
