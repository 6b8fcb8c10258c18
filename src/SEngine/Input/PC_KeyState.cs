/*
 * Polls the keyboard and turns each tracked key's down/up reading into three public static flags:
 * a one-call press edge, a held level and a one-call release edge. SetUpKeyboardState takes one
 * KeyboardState snapshot and stores it in newKeyState. It then runs UpdateKeyboardState once per
 * key, passing that key's three fields by reference. The held flag also serves as the previous
 * call's reading, so each edge is found by comparing it with the new reading before it is
 * overwritten. SetUpKeyboardState must therefore run once per update, before any code reads the
 * flags.
 */
using System;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace SEngine.Input
{
    /// <summary>
    /// Every flag is a public static field, so the whole program shares one keyboard picture that
    /// any code can read, or overwrite, between calls to SetUpKeyboardState. All fields start false
    /// through default initialisation, so a key already down at the first call reports a press on
    /// that call.
    /// </summary>
    public class PC_KeyState
    {
        /// <summary>
        /// Arrow-key triplet. Up_Pressed is true only on the call where Up goes from up to down.
        /// Up_Held is true on that call and on every later call while the key stays down.
        /// Up_Released is true only on the first call after the key comes back up. The arrows and
        /// Enter use the suffix _Pressed where the other keys use _PressedThisFrame; both are set
        /// by the same update logic and mean the same thing.
        /// </summary>
        public static bool Up_Pressed;
        public static bool Up_Held;
        public static bool Up_Released;
        public static bool Right_Pressed;
        public static bool Right_Held;
        public static bool Right_Released;
        public static bool Left_Pressed;
        public static bool Left_Held;
        public static bool Left_Released;
        public static bool Down_Pressed;
        public static bool Down_Held;
        public static bool Down_Released;
        /// <summary>
        /// Enter keeps the same three-flag pattern as the arrows. It is updated among the letter
        /// rows in SetUpKeyboardState rather than next to the arrows, which changes nothing because
        /// each key is handled on its own from the one snapshot.
        /// </summary>
        public static bool Enter_Pressed;
        public static bool Enter_Held;
        public static bool Enter_Released;

        /// <summary>
        /// Letter keys are declared in a different order from the update calls. Each triplet is
        /// written by exactly one call in SetUpKeyboardState. A newly added key needs its three
        /// fields here plus one call there, passing them in Held, Released, Pressed order.
        /// </summary>
        public static bool W_PressedThisFrame;
        public static bool W_Held;
        public static bool W_Released;
        public static bool A_PressedThisFrame;
        public static bool A_Held;
        public static bool A_Released;
        public static bool S_PressedThisFrame;
        public static bool S_Held;
        public static bool S_Released;
        public static bool D_PressedThisFrame;
        public static bool D_Held;
        public static bool D_Released;
        public static bool F_PressedThisFrame;
        public static bool F_Held;
        public static bool F_Released;
        public static bool G_PressedThisFrame;
        public static bool G_Held;
        public static bool G_Released;
        public static bool H_PressedThisFrame;
        public static bool H_Held;
        public static bool H_Released;
        public static bool J_PressedThisFrame;
        public static bool J_Held;
        public static bool J_Released;
        public static bool L_PressedThisFrame;
        public static bool L_Held;
        public static bool L_Released;
        public static bool K_PressedThisFrame;
        public static bool K_Held;
        public static bool K_Released;
        public static bool M_PressedThisFrame;
        public static bool M_Held;
        public static bool M_Released;
        public static bool N_PressedThisFrame;
        public static bool N_Held;
        public static bool N_Released;
        public static bool Z_PressedThisFrame;
        public static bool Z_Held;
        public static bool Z_Released;
        public static bool X_PressedThisFrame;
        public static bool X_Held;
        public static bool X_Released;
        public static bool C_PressedThisFrame;
        public static bool C_Held;
        public static bool C_Released;
        public static bool V_PressedThisFrame;
        public static bool V_Held;
        public static bool V_Released;
        public static bool B_PressedThisFrame;
        public static bool B_Held;
        public static bool B_Released;
        public static bool Q_PressedThisFrame;
        public static bool Q_Held;
        public static bool Q_Released;
        public static bool E_PressedThisFrame;
        public static bool E_Held;
        public static bool E_Released;
        public static bool R_PressedThisFrame;
        public static bool R_Held;
        public static bool R_Released;
        public static bool T_PressedThisFrame;
        public static bool T_Held;
        public static bool T_Released;
        public static bool I_PressedThisFrame;
        public static bool I_Held;
        public static bool I_Released;
        public static bool O_PressedThisFrame;
        public static bool O_Held;
        public static bool O_Released;
        public static bool P_PressedThisFrame;
        public static bool P_Held;
        public static bool P_Released;
        public static bool Y_PressedThisFrame;
        public static bool Y_Held;
        public static bool Y_Released;
        public static bool U_PressedThisFrame;
        public static bool U_Held;
        public static bool U_Released;
        /// <summary>
        /// Spacebar, Tilde, Backspace and Escape are ordinary triplets. Tilde and several fields
        /// below are fed from Oem-named members of Keys, so the field name describes the key while
        /// the Keys member in the call is the code actually tested.
        /// </summary>
        public static bool Spacebar_PressedThisFrame;
        public static bool Spacebar_Held;
        public static bool Spacebar_Released;
        public static bool Tilde_PressedThisFrame;
        public static bool Tilde_Held;
        public static bool Tilde_Released;
        public static bool Backspace_PressedThisFrame;
        public static bool Backspace_Held;
        public static bool Backspace_Released;
        public static bool Escape_PressedThisFrame;
        public static bool Escape_Held;
        public static bool Escape_Released;
        /// <summary>
        /// Left and right Shift are tracked separately. Their held field is spelt with a lower-case
        /// h, as are those of Comma, FullStopPeriod and FwdSlash. Code that wants "either Shift
        /// down" has to test RShift_held || LShift_held itself.
        /// </summary>
        public static bool RShift_PressedThisFrame;
        public static bool RShift_held;
        public static bool RShift_Released;
        public static bool LShift_PressedThisFrame;
        public static bool LShift_held;
        public static bool LShift_Released;
        public static bool Comma_PressedThisFrame;
        public static bool Comma_held;
        public static bool Comma_Released;
        public static bool FullStopPeriod_PressedThisFrame;
        public static bool FullStopPeriod_held;
        public static bool FullStopPeriod_Released;
        public static bool FwdSlash_PressedThisFrame;
        public static bool FwdSlash_held;
        public static bool FwdSlash_Released;
        public static bool Tab_PressedThisFrame;
        public static bool Tab_Held;
        public static bool Tab_Released;
        public static bool OpenBrackets_PressedThisFrame;
        public static bool OpenBrackets_Held;
        public static bool OpenBrackets_Released;
        public static bool CloseBrackets_PressedThisFrame;
        public static bool CloseBrackets_Held;
        public static bool CloseBrackets_Released;
        public static bool Pipe_PressedThisFrame;
        public static bool Pipe_Held;
        public static bool Pipe_Released;
        public static bool Quotes_PressedThisFrame;
        public static bool Quotes_Held;
        public static bool Quotes_Released;
        public static bool SemiColon_PressedThisFrame;
        public static bool SemiColon_Held;
        public static bool SemiColon_Released;
        /// <summary>
        /// Digit-row keys use a double underscore before Held and Released but a single one before
        /// PressedThisFrame. They read Keys.D0 to Keys.D9, which are distinct from the NumPad
        /// fields further down.
        /// </summary>
        public static bool One_PressedThisFrame;
        public static bool One__Held;
        public static bool One__Released;
        public static bool Two_PressedThisFrame;
        public static bool Two__Held;
        public static bool Two__Released;
        public static bool Three_PressedThisFrame;
        public static bool Three__Held;
        public static bool Three__Released;
        public static bool Four_PressedThisFrame;
        public static bool Four__Held;
        public static bool Four__Released;
        public static bool Five_PressedThisFrame;
        public static bool Five__Held;
        public static bool Five__Released;
        public static bool Six_PressedThisFrame;
        public static bool Six__Held;
        public static bool Six__Released;
        public static bool Seven_PressedThisFrame;
        public static bool Seven__Held;
        public static bool Seven__Released;
        public static bool Eight_PressedThisFrame;
        public static bool Eight__Held;
        public static bool Eight__Released;
        public static bool Nine_PressedThisFrame;
        public static bool Nine__Held;
        public static bool Nine__Released;
        public static bool Zero_PressedThisFrame;
        public static bool Zero__Held;
        public static bool Zero__Released;
        /// <summary>
        /// Plus and Minus read Keys.OemPlus and Keys.OemMinus from the main rows. The keypad's plus
        /// and minus are the separate Add and Subtract triplets.
        /// </summary>
        public static bool Plus_PressedThisFrame;
        public static bool Plus__Held;
        public static bool Plus__Released;
        public static bool Minus_PressedThisFrame;
        public static bool Minus__Held;
        public static bool Minus__Released;

        /// <summary>
        /// Function keys F1 to F12, each updated from the Keys member of the same name.
        /// </summary>
        public static bool F1_PressedThisFrame;
        public static bool F1_Held;
        public static bool F1_Released;
        public static bool F2_PressedThisFrame;
        public static bool F2_Held;
        public static bool F2_Released;
        public static bool F3_PressedThisFrame;
        public static bool F3_Held;
        public static bool F3_Released;
        public static bool F4_PressedThisFrame;
        public static bool F4_Held;
        public static bool F4_Released;
        public static bool F5_PressedThisFrame;
        public static bool F5_Held;
        public static bool F5_Released;
        public static bool F6_PressedThisFrame;
        public static bool F6_Held;
        public static bool F6_Released;
        public static bool F7_PressedThisFrame;
        public static bool F7_Held;
        public static bool F7_Released;
        public static bool F8_PressedThisFrame;
        public static bool F8_Held;
        public static bool F8_Released;
        public static bool F9_PressedThisFrame;
        public static bool F9_Held;
        public static bool F9_Released;
        public static bool F10_PressedThisFrame;
        public static bool F10_Held;
        public static bool F10_Released;
        public static bool F11_PressedThisFrame;
        public static bool F11_Held;
        public static bool F11_Released;
        public static bool F12_PressedThisFrame;
        public static bool F12_Held;
        public static bool F12_Released;


        /// <summary>
        /// Navigation block. Each triplet reads the Keys member of the same name.
        /// </summary>
        public static bool Insert_PressedThisFrame;
        public static bool Insert_Held;
        public static bool Insert_Released;
        public static bool Home_PressedThisFrame;
        public static bool Home_Held;
        public static bool Home_Released;
        public static bool Delete_PressedThisFrame;
        public static bool Delete_Held;
        public static bool Delete_Released;
        public static bool End_PressedThisFrame;
        public static bool End_Held;
        public static bool End_Released;
        public static bool PageUp_PressedThisFrame;
        public static bool PageUp_Held;
        public static bool PageUp_Released;
        public static bool PageDown_PressedThisFrame;
        public static bool PageDown_Held;
        public static bool PageDown_Released;

        /// <summary>
        /// NumLock is treated as an ordinary key: these flags follow whether the physical key is
        /// down, not whether the lock is on. The NumPad fields read Keys.NumPad0 to Keys.NumPad9.
        /// </summary>
        public static bool NumLock_PressedThisFrame;
        public static bool NumLock_Held;
        public static bool NumLock_Released;
        public static bool NumPad0_PressedThisFrame;
        public static bool NumPad0_Held;
        public static bool NumPad0_Released;
        public static bool NumPad1_PressedThisFrame;
        public static bool NumPad1_Held;
        public static bool NumPad1_Released;
        public static bool NumPad2_PressedThisFrame;
        public static bool NumPad2_Held;
        public static bool NumPad2_Released;
        public static bool NumPad3_PressedThisFrame;
        public static bool NumPad3_Held;
        public static bool NumPad3_Released;
        public static bool NumPad4_PressedThisFrame;
        public static bool NumPad4_Held;
        public static bool NumPad4_Released;
        public static bool NumPad5_PressedThisFrame;
        public static bool NumPad5_Held;
        public static bool NumPad5_Released;
        public static bool NumPad6_PressedThisFrame;
        public static bool NumPad6_Held;
        public static bool NumPad6_Released;
        public static bool NumPad7_PressedThisFrame;
        public static bool NumPad7_Held;
        public static bool NumPad7_Released;
        public static bool NumPad8_PressedThisFrame;
        public static bool NumPad8_Held;
        public static bool NumPad8_Released;
        public static bool NumPad9_PressedThisFrame;
        public static bool NumPad9_Held;
        public static bool NumPad9_Released;
        /// <summary>
        /// Keypad operator keys read Keys.Divide, Keys.Multiply, Keys.Subtract, Keys.Add and
        /// Keys.Decimal.
        /// </summary>
        public static bool Divide_PressedThisFrame;
        public static bool Divide_Held;
        public static bool Divide_Released;
        public static bool Multiply_PressedThisFrame;
        public static bool Multiply_Held;
        public static bool Multiply_Released;
        public static bool Subtract_PressedThisFrame;
        public static bool Subtract_Held;
        public static bool Subtract_Released;
        public static bool Add_PressedThisFrame;
        public static bool Add_Held;
        public static bool Add_Released;
        public static bool Decimal_PressedThisFrame;
        public static bool Decimal_Held;
        public static bool Decimal_Released;

        /// <summary>
        /// Control, Windows, Alt and Apps keys, with left and right sides tracked as separate
        /// triplets, as with Shift.
        /// </summary>
        public static bool LeftControl_PressedThisFrame;
        public static bool LeftControl_Held;
        public static bool LeftControl_Released;
        public static bool LeftWindows_PressedThisFrame;
        public static bool LeftWindows_Held;
        public static bool LeftWindows_Released;
        public static bool LeftAlt_PressedThisFrame;
        public static bool LeftAlt_Held;
        public static bool LeftAlt_Released;
        public static bool RightAlt_PressedThisFrame;
        public static bool RightAlt_Held;
        public static bool RightAlt_Released;
        public static bool RightWindows_PressedThisFrame;
        public static bool RightWindows_Held;
        public static bool RightWindows_Released;
        public static bool Apps_PressedThisFrame;
        public static bool Apps_Held;
        public static bool Apps_Released;
        public static bool RightControl_PressedThisFrame;
        public static bool RightControl_Held;
        public static bool RightControl_Released;



        public static int MouseWheelMoveThisFrame;

        /// <summary>
        /// Holds the latest snapshot from Keyboard.GetState and is replaced on each
        /// SetUpKeyboardState call. After that call, code needing a key that has no triplet here
        /// can query this field directly with IsKeyDown.
        /// </summary>
        public static KeyboardState newKeyState;

        /// <summary>
        /// Refreshes every flag from one snapshot. UpdateKeyboardState compares the new reading
        /// with the held flag left by the previous call, so the edge flags describe the change
        /// between two consecutive calls. A key pressed and released entirely between two calls is
        /// never seen. If this runs twice in one update with the keyboard unchanged, every _Pressed
        /// and _Released flag is false after the second call.
        /// </summary>
        public static void SetUpKeyboardState()
        {
            // Taken once and reused for every key, so all flags set in one call come from the same
            // reading.
            newKeyState = Keyboard.GetState();

            //
            //  ARROW KEYS
            //

            UpdateKeyboardState(ref Down_Held, ref Down_Released, ref Down_Pressed, newKeyState.IsKeyDown(Keys.Down), newKeyState.IsKeyUp(Keys.Down));
            // Each call passes IsKeyDown and IsKeyUp for the same key from the same snapshot, and
            // in XNA's KeyboardState these are opposites. UpdateKeyboardState uses the first for
            // the press edge and the second for the held and release logic.
            UpdateKeyboardState(ref Up_Held, ref Up_Released, ref Up_Pressed, newKeyState.IsKeyDown(Keys.Up), newKeyState.IsKeyUp(Keys.Up));
            UpdateKeyboardState(ref Left_Held, ref Left_Released, ref Left_Pressed, newKeyState.IsKeyDown(Keys.Left), newKeyState.IsKeyUp(Keys.Left));
            UpdateKeyboardState(ref Right_Held, ref Right_Released, ref Right_Pressed, newKeyState.IsKeyDown(Keys.Right), newKeyState.IsKeyUp(Keys.Right));



            //
            //  NUMBER KEYS
            //

            UpdateKeyboardState(ref One__Held, ref One__Released, ref One_PressedThisFrame, newKeyState.IsKeyDown(Keys.D1), newKeyState.IsKeyUp(Keys.D1));
            // The refs are passed in Held, Released, Pressed order to match UpdateKeyboardState's
            // parameters. Swapping two of them would compile but write one flag's value into
            // another.
            UpdateKeyboardState(ref Two__Held, ref Two__Released, ref Two_PressedThisFrame, newKeyState.IsKeyDown(Keys.D2), newKeyState.IsKeyUp(Keys.D2));
            UpdateKeyboardState(ref Three__Held, ref Three__Released, ref Three_PressedThisFrame, newKeyState.IsKeyDown(Keys.D3), newKeyState.IsKeyUp(Keys.D3));
            UpdateKeyboardState(ref Four__Held, ref Four__Released, ref Four_PressedThisFrame, newKeyState.IsKeyDown(Keys.D4), newKeyState.IsKeyUp(Keys.D4));
            UpdateKeyboardState(ref Five__Held, ref Five__Released, ref Five_PressedThisFrame, newKeyState.IsKeyDown(Keys.D5), newKeyState.IsKeyUp(Keys.D5));
            UpdateKeyboardState(ref Six__Held, ref Six__Released, ref Six_PressedThisFrame, newKeyState.IsKeyDown(Keys.D6), newKeyState.IsKeyUp(Keys.D6));
            UpdateKeyboardState(ref Seven__Held, ref Seven__Released, ref Seven_PressedThisFrame, newKeyState.IsKeyDown(Keys.D7), newKeyState.IsKeyUp(Keys.D7));
            UpdateKeyboardState(ref Eight__Held, ref Eight__Released, ref Eight_PressedThisFrame, newKeyState.IsKeyDown(Keys.D8), newKeyState.IsKeyUp(Keys.D8));
            UpdateKeyboardState(ref Nine__Held, ref Nine__Released, ref Nine_PressedThisFrame, newKeyState.IsKeyDown(Keys.D9), newKeyState.IsKeyUp(Keys.D9));
            UpdateKeyboardState(ref Zero__Held, ref Zero__Released, ref Zero_PressedThisFrame, newKeyState.IsKeyDown(Keys.D0), newKeyState.IsKeyUp(Keys.D0));

            // Main-row minus and plus keys, read through their Oem members.
            UpdateKeyboardState(ref Minus__Held, ref Minus__Released, ref Minus_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemMinus), newKeyState.IsKeyUp(Keys.OemMinus));
            UpdateKeyboardState(ref Plus__Held, ref Plus__Released, ref Plus_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemPlus), newKeyState.IsKeyUp(Keys.OemPlus));

            // Call order has no effect on the results, since each call reads the shared snapshot
            // and writes only its own three fields.
            UpdateKeyboardState(ref Tab_Held, ref Tab_Released, ref Tab_PressedThisFrame, newKeyState.IsKeyDown(Keys.Tab), newKeyState.IsKeyUp(Keys.Tab));
            UpdateKeyboardState(ref Q_Held, ref Q_Released, ref Q_PressedThisFrame, newKeyState.IsKeyDown(Keys.Q), newKeyState.IsKeyUp(Keys.Q));
            UpdateKeyboardState(ref W_Held, ref W_Released, ref W_PressedThisFrame, newKeyState.IsKeyDown(Keys.W), newKeyState.IsKeyUp(Keys.W));
            UpdateKeyboardState(ref E_Held, ref E_Released, ref E_PressedThisFrame, newKeyState.IsKeyDown(Keys.E), newKeyState.IsKeyUp(Keys.E));
            UpdateKeyboardState(ref R_Held, ref R_Released, ref R_PressedThisFrame, newKeyState.IsKeyDown(Keys.R), newKeyState.IsKeyUp(Keys.R));
            UpdateKeyboardState(ref T_Held, ref T_Released, ref T_PressedThisFrame, newKeyState.IsKeyDown(Keys.T), newKeyState.IsKeyUp(Keys.T));
            UpdateKeyboardState(ref Y_Held, ref Y_Released, ref Y_PressedThisFrame, newKeyState.IsKeyDown(Keys.Y), newKeyState.IsKeyUp(Keys.Y));
            UpdateKeyboardState(ref U_Held, ref U_Released, ref U_PressedThisFrame, newKeyState.IsKeyDown(Keys.U), newKeyState.IsKeyUp(Keys.U));
            UpdateKeyboardState(ref I_Held, ref I_Released, ref I_PressedThisFrame, newKeyState.IsKeyDown(Keys.I), newKeyState.IsKeyUp(Keys.I));
            UpdateKeyboardState(ref O_Held, ref O_Released, ref O_PressedThisFrame, newKeyState.IsKeyDown(Keys.O), newKeyState.IsKeyUp(Keys.O));
            UpdateKeyboardState(ref P_Held, ref P_Released, ref P_PressedThisFrame, newKeyState.IsKeyDown(Keys.P), newKeyState.IsKeyUp(Keys.P));

            // Bracket and pipe keys are read through Keys.OemOpenBrackets, Keys.OemCloseBrackets
            // and Keys.OemPipe.
            UpdateKeyboardState(ref OpenBrackets_Held, ref OpenBrackets_Released, ref OpenBrackets_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemOpenBrackets), newKeyState.IsKeyUp(Keys.OemOpenBrackets));
            UpdateKeyboardState(ref CloseBrackets_Held, ref CloseBrackets_Released, ref CloseBrackets_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemCloseBrackets), newKeyState.IsKeyUp(Keys.OemCloseBrackets));
            UpdateKeyboardState(ref Pipe_Held, ref Pipe_Released, ref Pipe_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemPipe), newKeyState.IsKeyUp(Keys.OemPipe));


            UpdateKeyboardState(ref A_Held, ref A_Released, ref A_PressedThisFrame, newKeyState.IsKeyDown(Keys.A), newKeyState.IsKeyUp(Keys.A));
            UpdateKeyboardState(ref S_Held, ref S_Released, ref S_PressedThisFrame, newKeyState.IsKeyDown(Keys.S), newKeyState.IsKeyUp(Keys.S));
            UpdateKeyboardState(ref D_Held, ref D_Released, ref D_PressedThisFrame, newKeyState.IsKeyDown(Keys.D), newKeyState.IsKeyUp(Keys.D));
            UpdateKeyboardState(ref F_Held, ref F_Released, ref F_PressedThisFrame, newKeyState.IsKeyDown(Keys.F), newKeyState.IsKeyUp(Keys.F));
            UpdateKeyboardState(ref G_Held, ref G_Released, ref G_PressedThisFrame, newKeyState.IsKeyDown(Keys.G), newKeyState.IsKeyUp(Keys.G));
            UpdateKeyboardState(ref H_Held, ref H_Released, ref H_PressedThisFrame, newKeyState.IsKeyDown(Keys.H), newKeyState.IsKeyUp(Keys.H));
            UpdateKeyboardState(ref J_Held, ref J_Released, ref J_PressedThisFrame, newKeyState.IsKeyDown(Keys.J), newKeyState.IsKeyUp(Keys.J));
            UpdateKeyboardState(ref K_Held, ref K_Released, ref K_PressedThisFrame, newKeyState.IsKeyDown(Keys.K), newKeyState.IsKeyUp(Keys.K));
            UpdateKeyboardState(ref L_Held, ref L_Released, ref L_PressedThisFrame, newKeyState.IsKeyDown(Keys.L), newKeyState.IsKeyUp(Keys.L));

            // Semicolon and quote keys are read through their Oem members of Keys.
            UpdateKeyboardState(ref SemiColon_Held, ref SemiColon_Released, ref SemiColon_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemSemicolon), newKeyState.IsKeyUp(Keys.OemSemicolon));
            UpdateKeyboardState(ref Quotes_Held, ref Quotes_Released, ref Quotes_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemQuotes), newKeyState.IsKeyUp(Keys.OemQuotes));

            // Enter writes into the _Pressed-suffixed field, like the arrows.
            UpdateKeyboardState(ref Enter_Held, ref Enter_Released, ref Enter_Pressed, newKeyState.IsKeyDown(Keys.Enter), newKeyState.IsKeyUp(Keys.Enter));



            // Bottom letter row, each from the Keys member of the same letter.
            UpdateKeyboardState(ref Z_Held, ref Z_Released, ref Z_PressedThisFrame, newKeyState.IsKeyDown(Keys.Z), newKeyState.IsKeyUp(Keys.Z));
            UpdateKeyboardState(ref X_Held, ref X_Released, ref X_PressedThisFrame, newKeyState.IsKeyDown(Keys.X), newKeyState.IsKeyUp(Keys.X));
            UpdateKeyboardState(ref C_Held, ref C_Released, ref C_PressedThisFrame, newKeyState.IsKeyDown(Keys.C), newKeyState.IsKeyUp(Keys.C));
            UpdateKeyboardState(ref V_Held, ref V_Released, ref V_PressedThisFrame, newKeyState.IsKeyDown(Keys.V), newKeyState.IsKeyUp(Keys.V));
            UpdateKeyboardState(ref B_Held, ref B_Released, ref B_PressedThisFrame, newKeyState.IsKeyDown(Keys.B), newKeyState.IsKeyUp(Keys.B));
            UpdateKeyboardState(ref N_Held, ref N_Released, ref N_PressedThisFrame, newKeyState.IsKeyDown(Keys.N), newKeyState.IsKeyUp(Keys.N));
            UpdateKeyboardState(ref M_Held, ref M_Released, ref M_PressedThisFrame, newKeyState.IsKeyDown(Keys.M), newKeyState.IsKeyUp(Keys.M));

            // Comma and FullStopPeriod read Keys.OemComma and Keys.OemPeriod and use the
            // lower-case held fields.
            UpdateKeyboardState(ref Comma_held, ref Comma_Released, ref Comma_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemComma), newKeyState.IsKeyUp(Keys.OemComma));
            UpdateKeyboardState(ref FullStopPeriod_held, ref FullStopPeriod_Released, ref FullStopPeriod_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemPeriod), newKeyState.IsKeyUp(Keys.OemPeriod));
            // FwdSlash is fed from Keys.OemQuestion. The field name and the Keys member differ,
            // but this is the key whose state the FwdSlash triplet reports.
            UpdateKeyboardState(ref FwdSlash_held, ref FwdSlash_Released, ref FwdSlash_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemQuestion), newKeyState.IsKeyUp(Keys.OemQuestion));


            // Spacebar reads Keys.Space, and Tilde reads Keys.OemTilde.
            UpdateKeyboardState(ref Spacebar_Held, ref Spacebar_Released, ref Spacebar_PressedThisFrame, newKeyState.IsKeyDown(Keys.Space), newKeyState.IsKeyUp(Keys.Space));
            UpdateKeyboardState(ref Tilde_Held, ref Tilde_Released, ref Tilde_PressedThisFrame, newKeyState.IsKeyDown(Keys.OemTilde), newKeyState.IsKeyUp(Keys.OemTilde));

            // Backspace reads Keys.Back; Escape reads Keys.Escape.
            UpdateKeyboardState(ref Backspace_Held, ref Backspace_Released, ref Backspace_PressedThisFrame, newKeyState.IsKeyDown(Keys.Back), newKeyState.IsKeyUp(Keys.Back));
            UpdateKeyboardState(ref Escape_Held, ref Escape_Released, ref Escape_PressedThisFrame, newKeyState.IsKeyDown(Keys.Escape), newKeyState.IsKeyUp(Keys.Escape));

            // Each Shift side gets its own call, so holding both sets both held flags
            // independently.
            UpdateKeyboardState(ref RShift_held, ref RShift_Released, ref RShift_PressedThisFrame, newKeyState.IsKeyDown(Keys.RightShift), newKeyState.IsKeyUp(Keys.RightShift));
            UpdateKeyboardState(ref LShift_held, ref LShift_Released, ref LShift_PressedThisFrame, newKeyState.IsKeyDown(Keys.LeftShift), newKeyState.IsKeyUp(Keys.LeftShift));


            //
            //  FUNCTION KEYS
            //

            UpdateKeyboardState(ref F1_Held, ref F1_Released, ref F1_PressedThisFrame, newKeyState.IsKeyDown(Keys.F1), newKeyState.IsKeyUp(Keys.F1));
            // Function-key calls continue the same pattern up to F12.
            UpdateKeyboardState(ref F2_Held, ref F2_Released, ref F2_PressedThisFrame, newKeyState.IsKeyDown(Keys.F2), newKeyState.IsKeyUp(Keys.F2));
            UpdateKeyboardState(ref F3_Held, ref F3_Released, ref F3_PressedThisFrame, newKeyState.IsKeyDown(Keys.F3), newKeyState.IsKeyUp(Keys.F3));
            UpdateKeyboardState(ref F4_Held, ref F4_Released, ref F4_PressedThisFrame, newKeyState.IsKeyDown(Keys.F4), newKeyState.IsKeyUp(Keys.F4));
            UpdateKeyboardState(ref F5_Held, ref F5_Released, ref F5_PressedThisFrame, newKeyState.IsKeyDown(Keys.F5), newKeyState.IsKeyUp(Keys.F5));
            UpdateKeyboardState(ref F6_Held, ref F6_Released, ref F6_PressedThisFrame, newKeyState.IsKeyDown(Keys.F6), newKeyState.IsKeyUp(Keys.F6));
            UpdateKeyboardState(ref F7_Held, ref F7_Released, ref F7_PressedThisFrame, newKeyState.IsKeyDown(Keys.F7), newKeyState.IsKeyUp(Keys.F7));
            UpdateKeyboardState(ref F8_Held, ref F8_Released, ref F8_PressedThisFrame, newKeyState.IsKeyDown(Keys.F8), newKeyState.IsKeyUp(Keys.F8));
            UpdateKeyboardState(ref F9_Held, ref F9_Released, ref F9_PressedThisFrame, newKeyState.IsKeyDown(Keys.F9), newKeyState.IsKeyUp(Keys.F9));
            UpdateKeyboardState(ref F10_Held, ref F10_Released, ref F10_PressedThisFrame, newKeyState.IsKeyDown(Keys.F10), newKeyState.IsKeyUp(Keys.F10));
            UpdateKeyboardState(ref F11_Held, ref F11_Released, ref F11_PressedThisFrame, newKeyState.IsKeyDown(Keys.F11), newKeyState.IsKeyUp(Keys.F11));
            UpdateKeyboardState(ref F12_Held, ref F12_Released, ref F12_PressedThisFrame, newKeyState.IsKeyDown(Keys.F12), newKeyState.IsKeyUp(Keys.F12));

            // Navigation keys, one call each, with no dependence on NumLock in this code.
            UpdateKeyboardState(ref Insert_Held, ref Insert_Released, ref Insert_PressedThisFrame, newKeyState.IsKeyDown(Keys.Insert), newKeyState.IsKeyUp(Keys.Insert));
            UpdateKeyboardState(ref Home_Held, ref Home_Released, ref Home_PressedThisFrame, newKeyState.IsKeyDown(Keys.Home), newKeyState.IsKeyUp(Keys.Home));
            UpdateKeyboardState(ref Delete_Held, ref Delete_Released, ref Delete_PressedThisFrame, newKeyState.IsKeyDown(Keys.Delete), newKeyState.IsKeyUp(Keys.Delete));
            UpdateKeyboardState(ref End_Held, ref End_Released, ref End_PressedThisFrame, newKeyState.IsKeyDown(Keys.End), newKeyState.IsKeyUp(Keys.End));
            UpdateKeyboardState(ref PageUp_Held, ref PageUp_Released, ref PageUp_PressedThisFrame, newKeyState.IsKeyDown(Keys.PageUp), newKeyState.IsKeyUp(Keys.PageUp));
            UpdateKeyboardState(ref PageDown_Held, ref PageDown_Released, ref PageDown_PressedThisFrame, newKeyState.IsKeyDown(Keys.PageDown), newKeyState.IsKeyUp(Keys.PageDown));


            // Keypad digits and NumLock, each from its own Keys member.
            UpdateKeyboardState(ref NumLock_Held, ref NumLock_Released, ref NumLock_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumLock), newKeyState.IsKeyUp(Keys.NumLock));
            UpdateKeyboardState(ref NumPad0_Held, ref NumPad0_Released, ref NumPad0_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad0), newKeyState.IsKeyUp(Keys.NumPad0));
            UpdateKeyboardState(ref NumPad1_Held, ref NumPad1_Released, ref NumPad1_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad1), newKeyState.IsKeyUp(Keys.NumPad1));
            UpdateKeyboardState(ref NumPad2_Held, ref NumPad2_Released, ref NumPad2_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad2), newKeyState.IsKeyUp(Keys.NumPad2));
            UpdateKeyboardState(ref NumPad3_Held, ref NumPad3_Released, ref NumPad3_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad3), newKeyState.IsKeyUp(Keys.NumPad3));
            UpdateKeyboardState(ref NumPad4_Held, ref NumPad4_Released, ref NumPad4_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad4), newKeyState.IsKeyUp(Keys.NumPad4));
            UpdateKeyboardState(ref NumPad5_Held, ref NumPad5_Released, ref NumPad5_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad5), newKeyState.IsKeyUp(Keys.NumPad5));
            UpdateKeyboardState(ref NumPad6_Held, ref NumPad6_Released, ref NumPad6_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad6), newKeyState.IsKeyUp(Keys.NumPad6));
            UpdateKeyboardState(ref NumPad7_Held, ref NumPad7_Released, ref NumPad7_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad7), newKeyState.IsKeyUp(Keys.NumPad7));
            UpdateKeyboardState(ref NumPad8_Held, ref NumPad8_Released, ref NumPad8_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad8), newKeyState.IsKeyUp(Keys.NumPad8));
            UpdateKeyboardState(ref NumPad9_Held, ref NumPad9_Released, ref NumPad9_PressedThisFrame, newKeyState.IsKeyDown(Keys.NumPad9), newKeyState.IsKeyUp(Keys.NumPad9));

            // Keypad operators, updated independently of the main-row Plus and Minus.
            UpdateKeyboardState(ref Divide_Held, ref Divide_Released, ref Divide_PressedThisFrame, newKeyState.IsKeyDown(Keys.Divide), newKeyState.IsKeyUp(Keys.Divide));
            UpdateKeyboardState(ref Multiply_Held, ref Multiply_Released, ref Multiply_PressedThisFrame, newKeyState.IsKeyDown(Keys.Multiply), newKeyState.IsKeyUp(Keys.Multiply));
            UpdateKeyboardState(ref Subtract_Held, ref Subtract_Released, ref Subtract_PressedThisFrame, newKeyState.IsKeyDown(Keys.Subtract), newKeyState.IsKeyUp(Keys.Subtract));
            UpdateKeyboardState(ref Add_Held, ref Add_Released, ref Add_PressedThisFrame, newKeyState.IsKeyDown(Keys.Add), newKeyState.IsKeyUp(Keys.Add));
            UpdateKeyboardState(ref Decimal_Held, ref Decimal_Released, ref Decimal_PressedThisFrame, newKeyState.IsKeyDown(Keys.Decimal), newKeyState.IsKeyUp(Keys.Decimal));


            // Left and right modifier keys, one call per side.
            UpdateKeyboardState(ref LeftControl_Held, ref LeftControl_Released, ref LeftControl_PressedThisFrame, newKeyState.IsKeyDown(Keys.LeftControl), newKeyState.IsKeyUp(Keys.LeftControl));
            UpdateKeyboardState(ref LeftWindows_Held, ref LeftWindows_Released, ref LeftWindows_PressedThisFrame, newKeyState.IsKeyDown(Keys.LeftWindows), newKeyState.IsKeyUp(Keys.LeftWindows));
            UpdateKeyboardState(ref LeftAlt_Held, ref LeftAlt_Released, ref LeftAlt_PressedThisFrame, newKeyState.IsKeyDown(Keys.LeftAlt), newKeyState.IsKeyUp(Keys.LeftAlt));
            UpdateKeyboardState(ref RightAlt_Held, ref RightAlt_Released, ref RightAlt_PressedThisFrame, newKeyState.IsKeyDown(Keys.RightAlt), newKeyState.IsKeyUp(Keys.RightAlt));
            UpdateKeyboardState(ref RightWindows_Held, ref RightWindows_Released, ref RightWindows_PressedThisFrame, newKeyState.IsKeyDown(Keys.RightWindows), newKeyState.IsKeyUp(Keys.RightWindows));
            UpdateKeyboardState(ref Apps_Held, ref Apps_Released, ref Apps_PressedThisFrame, newKeyState.IsKeyDown(Keys.Apps), newKeyState.IsKeyUp(Keys.Apps));
            UpdateKeyboardState(ref RightControl_Held, ref RightControl_Released, ref RightControl_PressedThisFrame, newKeyState.IsKeyDown(Keys.RightControl), newKeyState.IsKeyUp(Keys.RightControl));
        }

        /// <summary>
        /// Derives one key's three flags from its current reading and its previous held value.
        /// ButtonHeld carries state across calls, so it must be the same field on every call for a
        /// given key. ButtonPressed and ButtonReleased are recomputed from scratch each time. Trace
        /// for one tap held over two calls: call 1 down gives Pressed true, Held true, Released
        /// false; call 2 still down gives Pressed false, Held true; call 3 up gives Released true,
        /// Held false; call 4 up leaves all three false.
        /// </summary>
        public static void UpdateKeyboardState(ref bool ButtonHeld, ref bool ButtonReleased, ref bool ButtonPressed, bool KeyState_Pressed, bool KeyState_KeyUp)
        {
            // Cleared first so a press edge lasts exactly one call. Without this reset, Pressed
            // would stay true until the next new press wrote it again.
            ButtonPressed = false;

            // The press branch depends only on the down reading and the old held value.
            // KeyState_KeyUp is not consulted here.
            if (KeyState_Pressed == true)
            {
                // ButtonHeld still holds the previous call's value here because it is updated
                // further down. If the held update came first, this check would always find it
                // true and no press would ever be reported.
                if (ButtonHeld == false)
                {
                    ButtonPressed = true;
                }
            }

            // Reset on each call so that Released, like Pressed, is true for one call only.
            ButtonReleased = false;

            // KeyState_KeyUp false means the key is down. Held is set true here, including on the
            // call where Pressed has just become true, so a fresh press reads as both pressed and
            // held.
            if (KeyState_KeyUp == false)
            {
                ButtonHeld = true;
            }
            else
            {
                // Only a key that was held on the previous call produces a release edge. A key
                // that stays up leaves both Released and Held false.
                if (ButtonHeld == true)
                {
                    ButtonReleased = true;
                    // Clearing Held here is what allows the next down reading to trigger Pressed
                    // again, at the earliest on the call after the release.
                    ButtonHeld = false;
                }
            }
        }
    }
}
