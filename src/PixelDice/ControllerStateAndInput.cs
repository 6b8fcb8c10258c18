/*
 * Turns raw per-frame input into edge-triggered flags, so game code can tell a new press, a
 * continued hold and a release apart. GamePadState_PreMap and MobileButtonState_PreMap are handed
 * a GamePadState by the caller and keep their flags in instance fields. PC_KeyState polls the
 * keyboard itself and keeps its flags in static fields shared by every reader. Each flag set is
 * derived from the Held value left by the previous call, so each updater should run once per
 * frame, before anything reads the flags. A second call in the same frame would clear the
 * one-frame Pressed and Released flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace PixelDice
{
    #region Pre_Map GamePadStates and Input for 360 and Android Vir J Controls

    /// <summary>
    /// Holds one gamepad's mapped state between frames; the owner must keep passing it the newest
    /// GamePadState so the Held flags stay in step with the hardware.
    /// </summary>
    public class GamePadState_PreMap
    {
        /// <summary>
        /// Copies both sticks, then applies the same three-flag rule to every mapped button; A is
        /// written out inline but behaves like UpdateButtonState. Example: A down on frames 1 and
        /// 2, then up on frames 3 and 4, gives Pressed only on frame 1, Held on frames 1–2,
        /// Released only on frame 3, and all three false on frame 4.
        /// </summary>
        public void SetNewState(GamePadState padstate)
        {
            LStickLocaion = new Vector2(padstate.ThumbSticks.Left.X, padstate.ThumbSticks.Left.Y);
            RStickLocation = new Vector2(padstate.ThumbSticks.Right.X, padstate.ThumbSticks.Right.Y);

            //17/10/2023 going to start to pre map all the gamepad buttons here 

            //Update A Button
            if (padstate.Buttons.A == ButtonState.Pressed)
            {
                A_buttonReleased = false;
                A_buttonPressed = false;
                if (A_buttonHeld == false)
                {
                    A_buttonPressed = true;
                }
                A_buttonHeld = true;
            }
            else 
            {
                A_buttonReleased = false;
                if(A_buttonHeld == true)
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

            // Refs go in Held, Released, Pressed order, not declaration order; since all are bool,
            // swapping two refs would compile and silently mix up the flags.
            UpdateButtonState(ref B_buttonHeld, ref B_buttonReleased, ref B_buttonPressed, padstate.Buttons.B == ButtonState.Pressed);
            UpdateButtonState(ref X_buttonHeld, ref X_buttonReleased, ref X_buttonPressed, padstate.Buttons.X == ButtonState.Pressed);
            UpdateButtonState(ref Y_buttonHeld, ref Y_buttonReleased, ref Y_buttonPressed, padstate.Buttons.Y == ButtonState.Pressed);
            UpdateButtonState(ref startbutton_held, ref startbutton_released, ref startbutton_pressed, padstate.Buttons.Start == ButtonState.Pressed);
            UpdateButtonState(ref L3_Held, ref L3_Released, ref L3_Pressed, padstate.Buttons.LeftStick == ButtonState.Pressed);
            UpdateButtonState(ref R3_Held, ref R3_Released, ref R3_Pressed, padstate.Buttons.RightStick == ButtonState.Pressed);

            // The four directions are independent buttons, so a diagonal can raise two directions'
            // Pressed flags in the same frame.
            UpdateButtonState(ref DPad_L_Held, ref DPad_L_Released, ref DPad_L_Pressed, padstate.DPad.Left == ButtonState.Pressed);
            UpdateButtonState(ref DPad_U_Held, ref DPad_U_Released, ref DPad_U_Pressed, padstate.DPad.Up == ButtonState.Pressed);
            UpdateButtonState(ref DPad_R_Held, ref DPad_R_Released, ref DPad_R_Pressed, padstate.DPad.Right == ButtonState.Pressed);
            UpdateButtonState(ref DPad_D_Held, ref DPad_D_Released, ref DPad_D_Pressed, padstate.DPad.Down == ButtonState.Pressed);

            //Update the bck button state
            UpdateButtonState(ref BackButtonIsHeld, ref BackButtonIsReleased, ref BackButtonIsTapped, padstate.Buttons.Back == ButtonState.Pressed);
        }
        #region Pre_MappedButtonStars 9/12/13

        /// <summary>
        /// A Pressed flag is true only for the first SetNewState call in which its button is down,
        /// Held stays true on every call while it is down, and Released is true only for the first
        /// call after it comes up.
        /// </summary>
        public bool A_buttonPressed = false;
        public bool B_buttonPressed = false;
        public bool X_buttonPressed = false;
        public bool Y_buttonPressed = false;
        public bool A_buttonHeld = false;
        public bool B_buttonHeld = false;
        public bool X_buttonHeld = false;
        public bool Y_buttonHeld = false;
        public bool A_buttonReleased = false;
        public bool B_buttonReleased = false;
        public bool X_buttonReleased = false;
        public bool Y_buttonReleased = false;
        public bool L3_Pressed = false;
        public bool L3_Held = false;
        public bool L3_Released = false;
        public bool R3_Pressed = false;
        public bool R3_Held = false;
        public bool R3_Released = false;

        public bool startbutton_pressed = false;
        public bool startbutton_held = false;
        public bool startbutton_released = false;
        public bool selectbutton_pressed = false;
        public bool selectbutton_released = false;
        public bool selectbutton_held = false;
        public bool LB_Pressed = false;
        public bool LB_Held = false;
        public bool RB_Pressed = false;
        public bool RB_Held = false;

        public bool DPad_L_Pressed = false;
        public bool DPad_L_Held = false;
        public bool DPad_L_Released = false;

        public bool DPad_U_Pressed = false;
        public bool DPad_U_Held = false;
        public bool DPad_U_Released = false;

        public bool DPad_R_Pressed = false;
        public bool DPad_R_Held = false;
        public bool DPad_R_Released = false;

        public bool DPad_D_Pressed = false;
        public bool DPad_D_Held = false;
        public bool DPad_D_Released = false;

        /// <summary>
        /// Stick positions from the last SetNewState; XNA reports each axis from -1 to 1.
        /// </summary>
        public Vector2 LStickLocaion = Vector2.Zero;
        public Vector2 RStickLocation = Vector2.Zero;

        //Back Button (A key on android but will treat it as if it was a Xbox Back Button
        public bool BackButtonIsHeld = false;
        public bool BackButtonIsTapped = false;
        public bool BackButtonIsReleased = false;

        #endregion

        #region addAdditionalButtonStates

        /// <summary>
        /// Shared by MobileButtonState_PreMap too. Pressed and Released are decided only from the
        /// previous Held value and the current down state, so the caller's Held field is the only
        /// memory between frames. Forcing Held to false while the button stays down makes the next
        /// call report a fresh press.
        /// </summary>
        internal static void UpdateButtonState(ref bool Held, ref bool Released, ref bool Pressed, bool ButtonStatePressed)
        {
            if (ButtonStatePressed)
            {
                Released = false;
                Pressed = false;
                if (Held == false)
                {
                    Pressed = true;
                }
                Held = true;
            }
            else
            {
                Released = false;
                if (Held == true)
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

        #endregion
    }

    //added a sepperate class from Gamestate_PreMap for Mobile Back button
    public class MobileButtonState_PreMap
    {
        /// <summary>
        /// Touches the flags only when Game1.Platform_GamePadSupported is false; otherwise the
        /// three flags keep their last values.
        /// </summary>
        public void SetNewState(GamePadState padstate)
        {
            //Do the back Button Here from touch controls
            if (Game1.Platform_GamePadSupported == false)
            {
                // Arguments are passed in Held, Released, Pressed order.
                GamePadState_PreMap.UpdateButtonState(
                    ref MobileBackButtonIsHeld,
                    ref MobileBackButtonIsReleased,
                    ref MobileBackButtonIsTapped,
                    padstate.Buttons.Back == ButtonState.Pressed);
            }
        }

        /// <summary>
        /// Same meaning as the Back flags in GamePadState_PreMap: Tapped on the first down frame,
        /// Held while down, Released on the first frame after.
        /// </summary>
        public bool MobileBackButtonIsHeld = false;
        public bool MobileBackButtonIsTapped = false;
        public bool MobileBackButtonIsReleased = false;
    }

    #endregion

	#region PCControlsKeyBoadSupport

	///<summary>
	///Virtualized PC key state for Dice Smash
	///</summary>
	class PC_KeyState
	{
		/// <summary>
		/// Takes one keyboard snapshot and derives every key's flags from it, so all keys in a
		/// frame describe the same moment. Because the fields are static, one call per frame serves
		/// every reader.
		/// </summary>
		internal static void SetUpKeyboardState()
		{
			KeyboardState KB = Keyboard.GetState();

			UpdateKeyboardState(
				ref Down_Held,
				ref Down_Released,
				ref Down_Pressed,
				KB.IsKeyDown(Keys.Down),
				KB.IsKeyUp(Keys.Down));
			UpdateKeyboardState(
				ref Up_Held,
				ref Up_Released,
				ref Up_Pressed,
				KB.IsKeyDown(Keys.Up),
				KB.IsKeyUp(Keys.Up));
			UpdateKeyboardState(
				ref Left_Held,
				ref Left_Released,
				ref Left_Pressed,
				KB.IsKeyDown(Keys.Left),
				KB.IsKeyUp(Keys.Left));
			UpdateKeyboardState(
				ref Right_Held,
				ref Right_Released,
				ref Right_Pressed,
				KB.IsKeyDown(Keys.Right),
				KB.IsKeyUp(Keys.Right));

			UpdateKeyboardState(
				ref Enter_Held,
				ref Enter_Released,
				ref Enter_Pressed,
				KB.IsKeyDown(Keys.Enter),
				KB.IsKeyUp(Keys.Enter));

			UpdateKeyboardState(
				ref W_Held,
				ref W_Released,
				ref W_Pressed,
				KB.IsKeyDown(Keys.W),
				KB.IsKeyUp(Keys.W));
			UpdateKeyboardState(
				ref A_Held,
				ref A_Released,
				ref A_Pressed,
				KB.IsKeyDown(Keys.A),
				KB.IsKeyUp(Keys.A));
			UpdateKeyboardState(
				ref S_Held,
				ref S_Released,
				ref S_Pressed,
				KB.IsKeyDown(Keys.S),
				KB.IsKeyUp(Keys.S));
			UpdateKeyboardState(
				ref D_Held,
				ref D_Released,
				ref D_Pressed,
				KB.IsKeyDown(Keys.D),
				KB.IsKeyUp(Keys.D));

			UpdateKeyboardState(
				ref BackSpace_Held,
				ref BackSpace_Released,
				ref BackSpace_Pressed,
				KB.IsKeyDown(Keys.Back),
				KB.IsKeyUp(Keys.Back));
			UpdateKeyboardState(
				ref Escape_Held,
				ref Escape_Released,
				ref Escape_Pressed,
				KB.IsKeyDown(Keys.Escape),
				KB.IsKeyUp(Keys.Escape));

			UpdateKeyboardState(
				ref Space_Held,
				ref Space_Released,
				ref Space_Pressed,
				KB.IsKeyDown(Keys.Space),
				KB.IsKeyUp(Keys.Space));

			//Number keys 1 - 5
			UpdateKeyboardState(
				ref Key_1IsHeld,
				ref Key_1IsReleased,
				ref Key_1IsTapped,
				KB.IsKeyDown(Keys.D1),
				KB.IsKeyUp(Keys.D1));
			UpdateKeyboardState(
				ref Key_2IsHeld,
				ref Key_2IsReleased,
				ref Key_2IsTapped,
				KB.IsKeyDown(Keys.D2),
				KB.IsKeyUp(Keys.D2));
			UpdateKeyboardState(
				ref Key_3IsHeld,
				ref Key_3IsReleased,
				ref Key_3IsTapped,
				KB.IsKeyDown(Keys.D3),
				KB.IsKeyUp(Keys.D3));
			UpdateKeyboardState(
				ref Key_4IsHeld,
				ref Key_4IsReleased,
				ref Key_4IsTapped,
				KB.IsKeyDown(Keys.D4),
				KB.IsKeyUp(Keys.D4));
			UpdateKeyboardState(
				ref Key_5IsHeld,
				ref Key_5IsReleased,
				ref Key_5IsTapped,
				KB.IsKeyDown(Keys.D5),
				KB.IsKeyUp(Keys.D5));


			// These one-frame flags are cleared after their update, so code reading them once this
			// method has returned sees false. Their Held and Released values stay as computed.
			// Presses are still detected on the next call, because UpdateKeyboardState derives
			// Pressed from Held and not from the previous Pressed.
			Key_1IsTapped = false;
			Key_2IsTapped = false;
			Key_3IsTapped = false;
			Key_4IsTapped = false;
			Key_5IsTapped = false;

			Enter_Pressed = false;
			Space_Pressed = false;

			Left_Pressed = false;
			Right_Pressed = false;
		}

		/// <summary>
		/// KeyPressed and KeyUp come from one snapshot and are opposites. Pressed is set when the
		/// key is down and Held was false, and Held then becomes true. When the key is up, Released
		/// is set only if Held was true, and Held is cleared. A key that stays up leaves all three
		/// false.
		/// </summary>
		internal static void UpdateKeyboardState(ref bool ButtonHeld, ref bool ButtonReleased, ref bool ButtonPressed, bool KeyPressed, bool KeyUp)
		{
			ButtonPressed = false;
			if (KeyPressed && ButtonHeld == false)
			{
				ButtonPressed = true;
			}

			ButtonReleased = false;
			if (KeyUp == false)
			{
				ButtonHeld = true;
			}
			else if (ButtonHeld == true)
			{
				ButtonReleased = true;
				ButtonHeld = false;
			}
		}

		/// <summary>
		/// Internal and static, so every part of the assembly reads the values last written by
		/// SetUpKeyboardState.
		/// </summary>
		internal static bool Up_Pressed = false;
		internal static bool Up_Held = false;
		internal static bool Up_Released = false;
		internal static bool Right_Pressed = false;
		internal static bool Right_Held = false;
		internal static bool Right_Released = false;
		internal static bool Left_Pressed = false;
		internal static bool Left_Held = false;
		internal static bool Left_Released = false;
		internal static bool Down_Pressed = false;
		internal static bool Down_Held = false;
		internal static bool Down_Released = false;

		internal static bool Enter_Pressed = false;
		internal static bool Enter_Held = false;
		internal static bool Enter_Released = false;

		//WASD
		internal static bool W_Pressed = false;
		internal static bool W_Held = false;
		internal static bool W_Released = false;
		internal static bool A_Pressed = false;
		internal static bool A_Held = false;
		internal static bool A_Released = false;
		internal static bool S_Pressed = false;
		internal static bool S_Held = false;
		internal static bool S_Released = false;
		internal static bool D_Pressed = false;
		internal static bool D_Held = false;
		internal static bool D_Released = false;

		//Escape and Backspace
		internal static bool Escape_Pressed = false;
		internal static bool Escape_Held = false;
		internal static bool Escape_Released = false;
		internal static bool BackSpace_Pressed = false;
		internal static bool BackSpace_Held = false;
		internal static bool BackSpace_Released = false;

		//Space
		internal static bool Space_Pressed = false;
		internal static bool Space_Held = false;
		internal static bool Space_Released = false;

		//Number key 1 -5
		internal static bool Key_1IsHeld = false;
		internal static bool Key_1IsTapped = false;
		internal static bool Key_1IsReleased = false;
		internal static bool Key_2IsHeld = false;
		internal static bool Key_2IsTapped = false;
		internal static bool Key_2IsReleased = false;
		internal static bool Key_3IsHeld = false;
		internal static bool Key_3IsTapped = false;
		internal static bool Key_3IsReleased = false;
		internal static bool Key_4IsHeld = false;
		internal static bool Key_4IsTapped = false;
		internal static bool Key_4IsReleased = false;
		internal static bool Key_5IsHeld = false;
		internal static bool Key_5IsTapped = false;
		internal static bool Key_5IsReleased = false;
	}

	#endregion
}
