/*
 * Polls one player's gamepad each frame and turns it into per-button held, released and
 * pressed-this-frame flags, dead-zoned stick vectors and thresholded trigger values.
 * UpdateGenericInput is the single entry point: it reads the pad, stores the state in the shared
 * static GamePadStates array, and feeds the optional mobile back-button tracker and the
 * GamePadState_PreMap object. It then runs each button through PC_KeyState.UpdateKeyboardState.
 * The flags persist between calls, so the per-frame edges depend on calling it once per frame per
 * instance, and other classes such as InputMap read the currentState it leaves behind.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
	// The namespace SEngine.Buttons would hide XNA's Buttons here.
	using Buttons = Microsoft.Xna.Framework.Input.Buttons;

	public class GenericInput
	{
		/// <summary>
		/// Shared per-axis dead zone for both sticks across every instance; an axis whose magnitude
		/// is below it is zeroed, while triggers use their own fixed .1 threshold instead of this
		/// field.
		/// </summary>
		public static float SafeZone = .1f;
		/// <summary>
		/// One slot per PlayerIndex, shared by all instances; each update overwrites only its own
		/// player's slot.
		/// </summary>
		public static GamePadState[] GamePadStates = new GamePadState[4];
		public MobileButtonState_PreMap mobilbuttonstate;
		/// <summary>
		/// Set only by the constructor and checked by SetUpMobileButtons, so mobilbuttonstate is
		/// not touched while it is null.
		/// </summary>
		bool usingMobileButtons = false;
		public GamePadState currentState;
		public bool Controller_StartButtonHeld, Controller_StartButtonReleased, Controller_StartButtonPressedThisFrame;
		public bool Controller_BackButtonHeld, Controller_BackButtonReleased, Controller_BackButtonPressedThisFrame;
		public bool Controller_Xbox_A_ButtonHeld, Controller_Xbox_A_ButtonReleased, Controller_Xbox_A_PressedThisFrame;
		public bool Controller_Xbox_B_ButtonHeld, Controller_Xbox_B_ButtonReleased, Controller_Xbox_B_PressedThisFrame;
		public bool Controller_Xbox_X_ButtonHeld, Controller_Xbox_X_ButtonReleased, Controller_Xbox_X_PressedThisFrame;
		public bool Controller_Xbox_Y_ButtonHeld, Controller_Xbox_Y_ButtonReleased, Controller_Xbox_Y_PressedThisFrame;
		public bool Controller_R1_ButtonHeld, Controller_R1_ButtonReleased, Controller_R1_PressedThisFrame;
		public bool Controller_R2_ButtonHeld, Controller_R2_ButtonReleased, Controller_R2_PressedThisFrame;
		public bool Controller_R3_ButtonHeld, Controller_R3_ButtonReleased, Controller_R3_PressedThisFrame;
		public bool Controller_L1_ButtonHeld, Controller_L1_ButtonReleased, Controller_L1_PressedThisFrame;
		public bool Controller_L2_ButtonHeld, Controller_L2_ButtonReleased, Controller_L2_PressedThisFrame;
		public bool Controller_L3_ButtonHeld, Controller_L3_ButtonReleased, Controller_L3_PressedThisFrame;

		/// <summary>
		/// Set from A, B, X, Y, Start, L1, R1 and the four D-pad directions only; Back, L2, R2, L3
		/// and R3 do not count.
		/// </summary>
		public bool AnyButtonPressedThisFrame;
		public bool AnyButtonHeldPressedThisFrame;
		public bool Controller_DPadUpHeld, Controller_DPadUpPressedThisFrame, Controller_DPadUpReleasedThisFrame;
		public bool Controller_DPadDownHeld, Controller_DPadDownPressedThisFrame, Controller_DPadDownReleasedThisFrame;
		public bool Controller_DPadLeftHeld, Controller_DPadLeftPressedThisFrame, Controller_DPadLeftReleasedThisFrame;
		public bool Controller_DPadRightHeld, Controller_DPadRightPressedThisFrame, Controller_DPadRightReleasedThisFrame;

		public Vector2 LStick_Raw, LStick_Filtered;
		public Vector2 RStick_Raw, RStick_Filtered;
		public float LTriggerAnalogueFilterred, RTriggerAnalogueFilterred;
		public float R2_AnalogueValue;
		public float L2_AnalogueValue;

		/// <summary>
		/// Keeps the raw trigger value only when it exceeds .1 and otherwise writes 0, so 0.1 gives
		/// 0 and 0.35 stays 0.35; the result goes out through the ref, updating the caller's field
		/// in place.
		/// </summary>
		static void FilterTrigger(float RawValue, ref float FilterredValue)
		{
			if (RawValue > .1f)
			{
				FilterredValue = RawValue;
			}
			else
			{
				FilterredValue = 0;
			}

		}

		/// <summary>
		/// Zeroes each axis on its own rather than testing the vector's length: with SafeZone .1,
		/// (0.05, 0.8) becomes (0, 0.8), and an axis at exactly 0.1 is kept because the test is
		/// strict.
		/// </summary>
		static void FilterInput(ref Vector2 Stick)
		{
			if (Math.Abs(Stick.X) < SafeZone)
			{
				Stick.X = 0;
			}
			if (Math.Abs(Stick.Y) < SafeZone)
			{
				Stick.Y = 0;
			}
		}

		/// <summary>
		/// Created eagerly here; UpdateGenericInput rebuilds it if it has been set to null and
		/// feeds it only while the pad is connected, so after a disconnect it keeps the last
		/// connected state.
		/// </summary>
		public GamePadState_PreMap gamepadstate = new GamePadState_PreMap();
		/// <summary>
		/// Mobile tracking is on by default; passing false leaves mobilbuttonstate null.
		/// </summary>
		public GenericInput(bool EnableMobileButtons = true)
		{

			if (EnableMobileButtons)
			{
				usingMobileButtons = true;
				mobilbuttonstate = new MobileButtonState_PreMap();
			}

		}

		public void UpdateGenericInput(PlayerIndex playerindex)
		{
			currentState = GamePad.GetState(playerindex);
			// The enum value indexes the four-slot array, so PlayerIndex.Three writes slot 2.
			GamePadStates[(int)playerindex] = currentState;

			// The mobile tracker is fed before the connection check, so it runs whether or not the
			// pad is connected.
			SetUpMobileButtons(currentState);
			if (currentState.IsConnected)
			{
				if (gamepadstate == null)
				{
					gamepadstate = new GamePadState_PreMap();
				}
				gamepadstate.SetNewState(currentState);

			}

			// Each row passes the three persistent flags by ref together with the current down and
			// up readings, so the flags carry over from the previous call into this one.
			PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_A_ButtonHeld, ref Controller_Xbox_A_ButtonReleased, ref Controller_Xbox_A_PressedThisFrame, currentState.IsButtonDown(Buttons.A), currentState.IsButtonUp(Buttons.A));
			PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_B_ButtonHeld, ref Controller_Xbox_B_ButtonReleased, ref Controller_Xbox_B_PressedThisFrame, currentState.IsButtonDown(Buttons.B), currentState.IsButtonUp(Buttons.B));
			PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_X_ButtonHeld, ref Controller_Xbox_X_ButtonReleased, ref Controller_Xbox_X_PressedThisFrame, currentState.IsButtonDown(Buttons.X), currentState.IsButtonUp(Buttons.X));
			PC_KeyState.UpdateKeyboardState(ref Controller_Xbox_Y_ButtonHeld, ref Controller_Xbox_Y_ButtonReleased, ref Controller_Xbox_Y_PressedThisFrame, currentState.IsButtonDown(Buttons.Y), currentState.IsButtonUp(Buttons.Y));
			PC_KeyState.UpdateKeyboardState(ref Controller_L1_ButtonHeld, ref Controller_L1_ButtonReleased, ref Controller_L1_PressedThisFrame, currentState.IsButtonDown(Buttons.LeftShoulder), currentState.IsButtonUp(Buttons.LeftShoulder));
			PC_KeyState.UpdateKeyboardState(ref Controller_L2_ButtonHeld, ref Controller_L2_ButtonReleased, ref Controller_L2_PressedThisFrame, currentState.IsButtonDown(Buttons.LeftTrigger), currentState.IsButtonUp(Buttons.LeftTrigger));
			PC_KeyState.UpdateKeyboardState(ref Controller_L3_ButtonHeld, ref Controller_L3_ButtonReleased, ref Controller_L3_PressedThisFrame, currentState.IsButtonDown(Buttons.LeftStick), currentState.IsButtonUp(Buttons.LeftStick));
			PC_KeyState.UpdateKeyboardState(ref Controller_R1_ButtonHeld, ref Controller_R1_ButtonReleased, ref Controller_R1_PressedThisFrame, currentState.IsButtonDown(Buttons.RightShoulder), currentState.IsButtonUp(Buttons.RightShoulder));
			PC_KeyState.UpdateKeyboardState(ref Controller_R2_ButtonHeld, ref Controller_R2_ButtonReleased, ref Controller_R2_PressedThisFrame, currentState.IsButtonDown(Buttons.RightTrigger), currentState.IsButtonUp(Buttons.RightTrigger));
			PC_KeyState.UpdateKeyboardState(ref Controller_R3_ButtonHeld, ref Controller_R3_ButtonReleased, ref Controller_R3_PressedThisFrame, currentState.IsButtonDown(Buttons.RightStick), currentState.IsButtonUp(Buttons.RightStick));
			PC_KeyState.UpdateKeyboardState(ref Controller_StartButtonHeld, ref Controller_StartButtonReleased, ref Controller_StartButtonPressedThisFrame, currentState.IsButtonDown(Buttons.Start), currentState.IsButtonUp(Buttons.Start));
			PC_KeyState.UpdateKeyboardState(ref Controller_BackButtonHeld, ref Controller_BackButtonReleased, ref Controller_BackButtonPressedThisFrame, currentState.IsButtonDown(Buttons.Back), currentState.IsButtonUp(Buttons.Back));

			// The D-pad fields are declared as Held, Pressed, Released, but are passed in the same
			// order as the other rows: held, released, then pressed.
			PC_KeyState.UpdateKeyboardState(ref Controller_DPadUpHeld, ref Controller_DPadUpReleasedThisFrame, ref Controller_DPadUpPressedThisFrame, currentState.IsButtonDown(Buttons.DPadUp), currentState.IsButtonUp(Buttons.DPadUp));
			PC_KeyState.UpdateKeyboardState(ref Controller_DPadDownHeld, ref Controller_DPadDownReleasedThisFrame, ref Controller_DPadDownPressedThisFrame, currentState.IsButtonDown(Buttons.DPadDown), currentState.IsButtonUp(Buttons.DPadDown));
			PC_KeyState.UpdateKeyboardState(ref Controller_DPadLeftHeld, ref Controller_DPadLeftReleasedThisFrame, ref Controller_DPadLeftPressedThisFrame, currentState.IsButtonDown(Buttons.DPadLeft), currentState.IsButtonUp(Buttons.DPadLeft));
			PC_KeyState.UpdateKeyboardState(ref Controller_DPadRightHeld, ref Controller_DPadRightReleasedThisFrame, ref Controller_DPadRightPressedThisFrame, currentState.IsButtonDown(Buttons.DPadRight), currentState.IsButtonUp(Buttons.DPadRight));

			AnyButtonPressedThisFrame = Controller_Xbox_A_PressedThisFrame || Controller_Xbox_B_PressedThisFrame || Controller_Xbox_X_PressedThisFrame || Controller_Xbox_Y_PressedThisFrame || Controller_StartButtonPressedThisFrame ||
			Controller_L1_PressedThisFrame || Controller_R1_PressedThisFrame ||
			Controller_DPadUpPressedThisFrame || Controller_DPadDownPressedThisFrame || Controller_DPadLeftPressedThisFrame || Controller_DPadRightPressedThisFrame	;
			LStick_Raw = currentState.ThumbSticks.Left;
			RStick_Raw = currentState.ThumbSticks.Right;
			// The raw vectors are copied first so the Raw fields keep the unfiltered reading while
			// only the Filtered copies go through the dead zone.
			LStick_Filtered = LStick_Raw;
			RStick_Filtered = RStick_Raw;

			FilterInput(ref LStick_Filtered);
			FilterInput(ref RStick_Filtered);


			// These analogue trigger values are separate from the L2 and R2 digital flags set
			// above from Buttons.LeftTrigger and Buttons.RightTrigger.
			R2_AnalogueValue = currentState.Triggers.Right;
			L2_AnalogueValue= currentState.Triggers.Left;

			FilterTrigger(L2_AnalogueValue, ref LTriggerAnalogueFilterred);
			FilterTrigger(R2_AnalogueValue, ref RTriggerAnalogueFilterred);

		}

		/// <summary>
		/// Public, so it can also be called with another state; it does nothing when mobile buttons
		/// were disabled in the constructor.
		/// </summary>
		public void SetUpMobileButtons(GamePadState currentStateP1)
		{
			if (usingMobileButtons)
			{
				mobilbuttonstate.SetNewState(currentStateP1);
			}


		}


	}
}
