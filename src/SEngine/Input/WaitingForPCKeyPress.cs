/*
 * Reports a single keyboard key that PC_KeyState flags as pressed. It tests the flags one at a
 * time in a fixed order and returns the first match, or Keys.None when none is set. Because the
 * order doubles as a priority, pressing several keys in the same frame returns only the earliest
 * one checked, and this call reports none of the others. Every key it can return other than None
 * has a label in PCKeyToString.GetPCKeyToString.
 */
using System;

using Microsoft.Xna.Framework; // for Vector2
using Microsoft.Xna.Framework.Input; // for Keyboard Keys

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace SEngine.Input
{
        public class WaitingForPCKeyPress
        {

            /// <summary>
            /// Holds no state of its own, so the result depends only on the PC_KeyState values at
            /// call time. Escape is tested first, so it is returned even when other keys are down.
            /// </summary>
            public static Keys GetKeyPressed()
            {
                // Stays Keys.None and is returned only when every check below fails.
                Keys Result = Keys.None;

          
                // get key the pressed
                if (PC_KeyState.Escape_PressedThisFrame == true) { return Keys.Escape; }
                // The arrow checks, and the Enter check further down, read PC_KeyState fields
                // named without the ThisFrame suffix, unlike every other check here.
                if (PC_KeyState.Down_Pressed == true) { return Keys.Down; }
                if (PC_KeyState.Up_Pressed == true) { return Keys.Up; }
                if (PC_KeyState.Left_Pressed == true) { return Keys.Left; }
                if (PC_KeyState.Right_Pressed == true) { return Keys.Right; }


                // From here the checks walk the main keyboard row by row, top to bottom. They then
                // cover the function keys, the navigation block and the numpad, and finally the
                // bottom-row modifiers and space bar.
                if (PC_KeyState.Tilde_PressedThisFrame == true) { return Keys.OemTilde; }
                // Top-row digits map to D1 to D0, not to the numpad keys, which are checked much
                // later.
                if (PC_KeyState.One_PressedThisFrame == true) { return Keys.D1; }
                if (PC_KeyState.Two_PressedThisFrame == true) { return Keys.D2; }
                if (PC_KeyState.Three_PressedThisFrame == true) { return Keys.D3; }
                if (PC_KeyState.Four_PressedThisFrame == true) { return Keys.D4; }
                if (PC_KeyState.Five_PressedThisFrame == true) { return Keys.D5; }
                if (PC_KeyState.Six_PressedThisFrame == true) { return Keys.D6; }
                if (PC_KeyState.Seven_PressedThisFrame == true) { return Keys.D7; }
                if (PC_KeyState.Eight_PressedThisFrame == true) { return Keys.D8; }
                if (PC_KeyState.Nine_PressedThisFrame == true) { return Keys.D9; }
                if (PC_KeyState.Zero_PressedThisFrame == true) { return Keys.D0; }
                // Flag names are translated to the Oem key values, for example Minus to OemMinus
                // and Plus to OemPlus.
                if (PC_KeyState.Minus_PressedThisFrame == true) { return Keys.OemMinus; }
                if (PC_KeyState.Plus_PressedThisFrame == true) { return Keys.OemPlus; }
                if (PC_KeyState.Backspace_PressedThisFrame == true) { return Keys.Back; }
                if (PC_KeyState.Tab_PressedThisFrame == true) { return Keys.Tab; }
                // Letters are tested row by row, so with Q and A pressed together the result is Q.
                if (PC_KeyState.Q_PressedThisFrame == true) { return Keys.Q; }
                if (PC_KeyState.W_PressedThisFrame == true) { return Keys.W; }
                if (PC_KeyState.E_PressedThisFrame == true) { return Keys.E; }
                if (PC_KeyState.R_PressedThisFrame == true) { return Keys.R; }
                if (PC_KeyState.T_PressedThisFrame == true) { return Keys.T; }
                if (PC_KeyState.Y_PressedThisFrame == true) { return Keys.Y; }
                if (PC_KeyState.U_PressedThisFrame == true) { return Keys.U; }
                if (PC_KeyState.I_PressedThisFrame == true) { return Keys.I; }
                if (PC_KeyState.O_PressedThisFrame == true) { return Keys.O; }
                if (PC_KeyState.P_PressedThisFrame == true) { return Keys.P; }
                if (PC_KeyState.OpenBrackets_PressedThisFrame == true) { return Keys.OemOpenBrackets; }
                if (PC_KeyState.CloseBrackets_PressedThisFrame == true) { return Keys.OemCloseBrackets; }
                // Pipe maps to OemPipe, the backslash key.
                if (PC_KeyState.Pipe_PressedThisFrame == true) { return Keys.OemPipe; }

                if (PC_KeyState.A_PressedThisFrame == true) { return Keys.A; }
                if (PC_KeyState.S_PressedThisFrame == true) { return Keys.S; }
                if (PC_KeyState.D_PressedThisFrame == true) { return Keys.D; }
                if (PC_KeyState.F_PressedThisFrame == true) { return Keys.F; }
                if (PC_KeyState.G_PressedThisFrame == true) { return Keys.G; }
                if (PC_KeyState.H_PressedThisFrame == true) { return Keys.H; }
                if (PC_KeyState.J_PressedThisFrame == true) { return Keys.J; }
                if (PC_KeyState.K_PressedThisFrame == true) { return Keys.K; }
                if (PC_KeyState.L_PressedThisFrame == true) { return Keys.L; }
                if (PC_KeyState.SemiColon_PressedThisFrame == true) { return Keys.OemSemicolon; }
                if (PC_KeyState.Quotes_PressedThisFrame == true) { return Keys.OemQuotes; }
                // Enter is checked before Left Shift, so Shift with Enter returns Enter.
                if (PC_KeyState.Enter_Pressed == true) { return Keys.Enter; }

                // Left Shift sits between the home row and the bottom row. Shift with A returns A,
                // but Shift with Z returns LeftShift, because Z is only checked after this line.
                if (PC_KeyState.LShift_PressedThisFrame == true) { return Keys.LeftShift; }

                if (PC_KeyState.Z_PressedThisFrame == true) { return Keys.Z; }
                if (PC_KeyState.X_PressedThisFrame == true) { return Keys.X; }
                if (PC_KeyState.C_PressedThisFrame == true) { return Keys.C; }
                if (PC_KeyState.V_PressedThisFrame == true) { return Keys.V; }
                if (PC_KeyState.B_PressedThisFrame == true) { return Keys.B; }
                if (PC_KeyState.N_PressedThisFrame == true) { return Keys.N; }
                if (PC_KeyState.M_PressedThisFrame == true) { return Keys.M; }
                // Comma, FullStopPeriod and FwdSlash map to OemComma, OemPeriod and OemQuestion.
                if (PC_KeyState.Comma_PressedThisFrame == true) { return Keys.OemComma; }
                if (PC_KeyState.FullStopPeriod_PressedThisFrame == true) { return Keys.OemPeriod; }
                if (PC_KeyState.FwdSlash_PressedThisFrame == true) { return Keys.OemQuestion; }
                // Right Shift comes after the whole bottom row of letters and symbols, so it only
                // wins over keys checked later, such as the function keys or Ctrl.
                if (PC_KeyState.RShift_PressedThisFrame == true) { return Keys.RightShift; }

                // Function keys are checked in numeric order, so F1 wins over any higher one
                // pressed in the same frame.
                if (PC_KeyState.F1_PressedThisFrame == true) { return Keys.F1; }
                if (PC_KeyState.F2_PressedThisFrame == true) { return Keys.F2; }
                if (PC_KeyState.F3_PressedThisFrame == true) { return Keys.F3; }
                if (PC_KeyState.F4_PressedThisFrame == true) { return Keys.F4; }
                if (PC_KeyState.F5_PressedThisFrame == true) { return Keys.F5; }
                if (PC_KeyState.F6_PressedThisFrame == true) { return Keys.F6; }
                if (PC_KeyState.F7_PressedThisFrame == true) { return Keys.F7; }
                if (PC_KeyState.F8_PressedThisFrame == true) { return Keys.F8; }
                if (PC_KeyState.F9_PressedThisFrame == true) { return Keys.F9; }
                if (PC_KeyState.F10_PressedThisFrame == true) { return Keys.F10; }
                if (PC_KeyState.F11_PressedThisFrame == true) { return Keys.F11; }
                if (PC_KeyState.F12_PressedThisFrame == true) { return Keys.F12; }


                // The navigation keys come after the function keys, so F5 with Home returns F5.
                if (PC_KeyState.Insert_PressedThisFrame == true) { return Keys.Insert; }
                if (PC_KeyState.Home_PressedThisFrame == true) { return Keys.Home; }
                if (PC_KeyState.Delete_PressedThisFrame == true) { return Keys.Delete; }
                if (PC_KeyState.End_PressedThisFrame == true) { return Keys.End; }
                if (PC_KeyState.PageUp_PressedThisFrame == true) { return Keys.PageUp; }
                if (PC_KeyState.PageDown_PressedThisFrame == true) { return Keys.PageDown; }

                // Num Lock is checked ahead of the numpad digits, and the digits ahead of the
                // numpad operators.
                if (PC_KeyState.NumLock_PressedThisFrame == true) { return Keys.NumLock; }
                if (PC_KeyState.NumPad0_PressedThisFrame == true) { return Keys.NumPad0; }
                if (PC_KeyState.NumPad1_PressedThisFrame == true) { return Keys.NumPad1; }
                if (PC_KeyState.NumPad2_PressedThisFrame == true) { return Keys.NumPad2; }
                if (PC_KeyState.NumPad3_PressedThisFrame == true) { return Keys.NumPad3; }
                if (PC_KeyState.NumPad4_PressedThisFrame == true) { return Keys.NumPad4; }
                if (PC_KeyState.NumPad5_PressedThisFrame == true) { return Keys.NumPad5; }
                if (PC_KeyState.NumPad6_PressedThisFrame == true) { return Keys.NumPad6; }
                if (PC_KeyState.NumPad7_PressedThisFrame == true) { return Keys.NumPad7; }
                if (PC_KeyState.NumPad8_PressedThisFrame == true) { return Keys.NumPad8; }
                if (PC_KeyState.NumPad9_PressedThisFrame == true) { return Keys.NumPad9; }
                // The numpad operators return Divide, Multiply and the rest, which are distinct
                // Keys values even though PCKeyToString gives some of them the same labels as
                // main-keyboard keys.
                if (PC_KeyState.Divide_PressedThisFrame == true) { return Keys.Divide; }
                if (PC_KeyState.Multiply_PressedThisFrame == true) { return Keys.Multiply; }
                if (PC_KeyState.Subtract_PressedThisFrame == true) { return Keys.Subtract; }
                if (PC_KeyState.Add_PressedThisFrame == true) { return Keys.Add; }
                if (PC_KeyState.Decimal_PressedThisFrame == true) { return Keys.Decimal; }

                // Ctrl, Alt, Windows, Apps and Space come last, so when held with any other
                // checked key they are never the result; for example, Ctrl with S returns S.
                if (PC_KeyState.LeftControl_PressedThisFrame == true) { return Keys.LeftControl; }
                if (PC_KeyState.LeftWindows_PressedThisFrame == true) { return Keys.LeftWindows; }
                if (PC_KeyState.LeftAlt_PressedThisFrame == true) { return Keys.LeftAlt; }
                if (PC_KeyState.Spacebar_PressedThisFrame == true) { return Keys.Space; }
                if (PC_KeyState.RightAlt_PressedThisFrame == true) { return Keys.RightAlt; }
                if (PC_KeyState.RightWindows_PressedThisFrame == true) { return Keys.RightWindows; }
                if (PC_KeyState.Apps_PressedThisFrame == true) { return Keys.Apps; }
                if (PC_KeyState.RightControl_PressedThisFrame == true) { return Keys.RightControl; }
              

                // No flag matched, so Keys.None is returned.
                return Result;

            }
        }

}
