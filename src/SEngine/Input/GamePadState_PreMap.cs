/*
 * Converts a polled gamepad state into per-button edge flags that persist between frames. Pressed
 * is true only on the frame a button goes down, Held stays true while it is down, and Released is
 * true only on the frame it comes up. SetNewState runs each button it tracks through the same
 * transition, inline for A and through UpdateButtonState for the rest. It must therefore be called
 * once per polled frame, because a second call in the same frame would see Held already true and
 * clear Pressed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace SEngine.Input
{
    public class GamePadState_PreMap
    {



        /// <summary>
        /// Starts false and is set true by each SetNewState call; nothing here sets it back to
        /// false.
        /// </summary>
        public bool IsConnected = false;



        public  bool A_buttonPressed;
        public bool B_buttonPressed;
        public bool X_buttonPressed;
        public bool Y_buttonPressed;

        public bool A_buttonHeld;
        public bool B_buttonHeld;
        public bool X_buttonHeld;
        public bool Y_buttonHeld;

        public bool A_buttonReleased;
        public bool  B_buttonReleased ;
        public bool  X_buttonReleased ;
        public bool Y_buttonReleased;

        public bool L3_Pressed, L3_Held, L3_Released;
        public bool R3_Pressed, R3_Held, R3_Released;


        public bool startbutton_pressed;
        public bool startbutton_held;
        public bool startbutton_released;

        public bool selectbutton_pressed;
        public bool selectbutton_released;
        public bool selectbutton_held;


        public bool LB_Pressed;
        public bool LB_Held;

        public bool RB_Pressed;
        public bool RB_Held;


        public bool DPad_L_Pressed, DPad_L_Held, DPad_L_Released;
        public bool DPad_U_Pressed, DPad_U_Held, DPad_U_Released;
        public bool DPad_R_Pressed, DPad_R_Held, DPad_R_Released;
        public bool DPad_D_Pressed, DPad_D_Held, DPad_D_Released;



        public void SetNewState(GamePadState padstate)
        {
            IsConnected = true;

            if (padstate.Buttons.A == ButtonState.Pressed)
            {
                A_buttonReleased = false;
                A_buttonPressed = false;


                // Pressed is decided from the Held value left by the previous call, which is why
                // Held is only set afterwards.
                if (A_buttonHeld == false)
                {
                    A_buttonPressed = true;
                }


                A_buttonHeld = true;
            }
            else
            {
                A_buttonReleased = false;

                // Released fires once, only when the previous call left the button held.
                if (A_buttonHeld)
                {
                    A_buttonReleased = true;
                }
                else
                {
                    A_buttonReleased = false;
                }


                A_buttonHeld = false;
                A_buttonPressed = false;

            }


            // The remaining buttons and D-pad directions follow the same rules as A through the
            // shared helper, each reading one entry of the polled state.
            UpdateButtonState(ref B_buttonHeld, ref B_buttonReleased, ref B_buttonPressed, padstate.Buttons.B == ButtonState.Pressed);
            UpdateButtonState(ref X_buttonHeld, ref X_buttonReleased, ref X_buttonPressed, padstate.Buttons.X == ButtonState.Pressed);
            UpdateButtonState(ref Y_buttonHeld, ref Y_buttonReleased, ref Y_buttonPressed, padstate.Buttons.Y == ButtonState.Pressed);


            UpdateButtonState(ref L3_Held, ref L3_Released, ref L3_Pressed, padstate.Buttons.LeftStick == ButtonState.Pressed);
            UpdateButtonState(ref R3_Held, ref R3_Released, ref R3_Pressed, padstate.Buttons.RightStick == ButtonState.Pressed);


            UpdateButtonState(ref startbutton_held, ref startbutton_released, ref startbutton_pressed, padstate.Buttons.Start == ButtonState.Pressed);

            UpdateButtonState(ref DPad_L_Held, ref DPad_L_Released, ref DPad_L_Pressed, padstate.DPad.Left == ButtonState.Pressed);
            UpdateButtonState(ref DPad_U_Held, ref DPad_U_Released, ref DPad_U_Pressed, padstate.DPad.Up == ButtonState.Pressed);
            UpdateButtonState(ref DPad_R_Held, ref DPad_R_Released, ref DPad_R_Pressed, padstate.DPad.Right == ButtonState.Pressed);
            UpdateButtonState(ref DPad_D_Held, ref DPad_D_Released, ref DPad_D_Pressed, padstate.DPad.Down == ButtonState.Pressed);



        }

        /// <summary>
        /// Shared transition for one button, updating its three flags by ref. Over the frames down,
        /// down, up, up, Pressed goes true, false, false, false; Held goes true, true, false,
        /// false; and Released goes false, false, true, false.
        /// </summary>
        internal static void UpdateButtonState(ref bool Held, ref bool Released, ref bool Pressed, bool ButtonStatePressed)
        {
            if (ButtonStatePressed)
            {
                Released = false;
                Pressed = false;


                // Checking Held before setting it is what makes Pressed a one-frame edge; swapping
                // the two steps would leave Pressed always false.
                if (Held == false)
                {
                    Pressed = true;
                }


                Held = true;
            }
            else
            {
                Released = false;

                if (Held)
                {
                    Released = true;
                }
                else
                {
                    Released = false;
                }


                Held = false;
                Pressed = false;

            }

        }


    }
}
