/*
 * Translates a keyboard key from the Microsoft.Xna.Framework.Input.Keys enumeration, together with
 * a requested phase, into a true or false answer read from static members of PC_KeyState.
 * GetThisKeyState picks, for the given key, one of three PC_KeyState members (a pressed-this-frame
 * one, a held one or a released one) and returns its current value. The value it returns is only
 * as current as whatever last wrote those PC_KeyState members, so a caller gets the state
 * PC_KeyState holds at the moment of the call. Keys without a case give false for every phase.
 */
namespace SEngine.Input;

/// <summary>
/// Holds no fields of its own; the one method is static and reads state from PC_KeyState, so there
/// is no need to create an instance before calling it.
/// </summary>
public class PCKeyData
{
/// <summary>
/// Gets its result in two steps: the switch picks the group of PC_KeyState members that belongs to
/// the key, then the flags pick one member of that group, with PressedThisFrame checked before
/// Held. For example, GetThisKeyState(Keys.W, false, true) skips the first branch, takes the second
/// and returns PC_KeyState.W_Held. A call with only the key and false leaves Held at its default of
/// false, so GetThisKeyState(Keys.W, false) returns PC_KeyState.W_Released.
/// </summary>
public static bool GetThisKeyState(Microsoft.Xna.Framework.Input.Keys key, bool PressedThisFrame, bool Held = false, bool Released = false)
	{
		// Every case ends in an if, else if, else chain where each branch returns, so no case
		// falls through into the next one and the order of the cases does not change any result.
		// To support another key, add a case with all three branches, each reading a PC_KeyState
		// member for that key; without a case the key reaches the default and reads as false.
		switch (key)
		{
			// Trace for Escape: with PressedThisFrame true the first branch returns
			// PC_KeyState.Escape_PressedThisFrame; with false and Held true it returns
			// Escape_Held; with both false it returns Escape_Released.
			case Microsoft.Xna.Framework.Input.Keys.Escape:
				// PressedThisFrame is tested first, so if a caller passes true for both
				// PressedThisFrame and Held, only the pressed-this-frame member is read and the
				// held member is never consulted.
				if (PressedThisFrame)
				{
					return PC_KeyState.Escape_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Escape_Held;
				}
				else
				{
					// Reached only when PressedThisFrame and Held are both false, which is the
					// case for a two-argument call passing false as the second argument.
					return PC_KeyState.Escape_Released;
				}

			// The four arrow keys read members whose first branch ends in _Pressed rather than
			// _PressedThisFrame, for example PC_KeyState.Up_Pressed; a new or renamed arrow member
			// has to match that exact spelling.
			case Microsoft.Xna.Framework.Input.Keys.Up:
				if (PressedThisFrame)
				{
					return PC_KeyState.Up_Pressed;
				}
				else if (Held)
				{
					return PC_KeyState.Up_Held;
				}
				else
				{
					return PC_KeyState.Up_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Down:
				if (PressedThisFrame)
				{
					return PC_KeyState.Down_Pressed;
				}
				else if (Held)
				{
					return PC_KeyState.Down_Held;
				}
				else
				{
					return PC_KeyState.Down_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Left:
				if (PressedThisFrame)
				{
					return PC_KeyState.Left_Pressed;
				}
				else if (Held)
				{
					return PC_KeyState.Left_Held;
				}
				else
				{
					return PC_KeyState.Left_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Right:
				if (PressedThisFrame)
				{
					return PC_KeyState.Right_Pressed;
				}
				else if (Held)
				{
					return PC_KeyState.Right_Held;
				}
				else
				{
					return PC_KeyState.Right_Released;
				}

			// Keys.OemTilde reads the Tilde group of members, so callers ask for this key by its
			// Keys name while the state lives under Tilde_PressedThisFrame, Tilde_Held and
			// Tilde_Released.
			case Microsoft.Xna.Framework.Input.Keys.OemTilde:
				if (PressedThisFrame)
				{
					return PC_KeyState.Tilde_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Tilde_Held;
				}
				else
				{
					return PC_KeyState.Tilde_Released;
				}

			// The top-row digits read members named with words; for example Keys.D1 reads
			// One_PressedThisFrame for the first branch, but One__Held and One__Released, with two
			// underscores, for the other two. Any edit to these cases has to keep that spelling to
			// match PC_KeyState.
			case Microsoft.Xna.Framework.Input.Keys.D1:
				if (PressedThisFrame)
				{
					return PC_KeyState.One_PressedThisFrame;
				}
				else if (Held)
				{
					// Trace: GetThisKeyState(Keys.D1, false, true) lands here and returns
					// PC_KeyState.One__Held.
					return PC_KeyState.One__Held;
				}
				else
				{
					return PC_KeyState.One__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D2:
				if (PressedThisFrame)
				{
					return PC_KeyState.Two_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Two__Held;
				}
				else
				{
					return PC_KeyState.Two__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D3:
				if (PressedThisFrame)
				{
					return PC_KeyState.Three_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Three__Held;
				}
				else
				{
					return PC_KeyState.Three__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D4:
				if (PressedThisFrame)
				{
					return PC_KeyState.Four_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Four__Held;
				}
				else
				{
					return PC_KeyState.Four__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D5:
				if (PressedThisFrame)
				{
					return PC_KeyState.Five_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Five__Held;
				}
				else
				{
					return PC_KeyState.Five__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D6:
				if (PressedThisFrame)
				{
					return PC_KeyState.Six_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Six__Held;
				}
				else
				{
					return PC_KeyState.Six__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D7:
				if (PressedThisFrame)
				{
					return PC_KeyState.Seven_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Seven__Held;
				}
				else
				{
					return PC_KeyState.Seven__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D8:
				if (PressedThisFrame)
				{
					return PC_KeyState.Eight_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Eight__Held;
				}
				else
				{
					return PC_KeyState.Eight__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D9:
				if (PressedThisFrame)
				{
					return PC_KeyState.Nine_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Nine__Held;
				}
				else
				{
					return PC_KeyState.Nine__Released;
				}

			// Keys.D0 comes after D9 here and reads the Zero group; as with the other digits, the
			// held and released members use two underscores.
			case Microsoft.Xna.Framework.Input.Keys.D0:
				if (PressedThisFrame)
				{
					return PC_KeyState.Zero_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Zero__Held;
				}
				else
				{
					return PC_KeyState.Zero__Released;
				}

			// Keys.OemMinus and Keys.OemPlus read the Minus and Plus groups, again with two
			// underscores in the held and released members. These are separate from the keypad
			// Subtract and Add cases further down, which read their own members.
			case Microsoft.Xna.Framework.Input.Keys.OemMinus:
				if (PressedThisFrame)
				{
					return PC_KeyState.Minus_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Minus__Held;
				}
				else
				{
					return PC_KeyState.Minus__Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.OemPlus:
				if (PressedThisFrame)
				{
					return PC_KeyState.Plus_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Plus__Held;
				}
				else
				{
					return PC_KeyState.Plus__Released;
				}

			// Keys.Back reads the Backspace group, so a check on Back with PressedThisFrame true
			// returns PC_KeyState.Backspace_PressedThisFrame.
			case Microsoft.Xna.Framework.Input.Keys.Back:
				if (PressedThisFrame)
				{
					return PC_KeyState.Backspace_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Backspace_Held;
				}
				else
				{
					return PC_KeyState.Backspace_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Tab:
				if (PressedThisFrame)
				{
					return PC_KeyState.Tab_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Tab_Held;
				}
				else
				{
					return PC_KeyState.Tab_Released;
				}

			// Letter keys read groups named after the same letter, with the _PressedThisFrame,
			// _Held and _Released endings; for example Keys.Q with both flags false returns
			// PC_KeyState.Q_Released.
			case Microsoft.Xna.Framework.Input.Keys.Q:
				if (PressedThisFrame)
				{
					return PC_KeyState.Q_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Q_Held;
				}
				else
				{
					return PC_KeyState.Q_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.W:
				if (PressedThisFrame)
				{
					return PC_KeyState.W_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.W_Held;
				}
				else
				{
					return PC_KeyState.W_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.E:
				if (PressedThisFrame)
				{
					return PC_KeyState.E_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.E_Held;
				}
				else
				{
					return PC_KeyState.E_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.R:
				if (PressedThisFrame)
				{
					return PC_KeyState.R_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.R_Held;
				}
				else
				{
					return PC_KeyState.R_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.T:
				if (PressedThisFrame)
				{
					return PC_KeyState.T_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.T_Held;
				}
				else
				{
					return PC_KeyState.T_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Y:
				if (PressedThisFrame)
				{
					return PC_KeyState.Y_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Y_Held;
				}
				else
				{
					return PC_KeyState.Y_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.U:
				if (PressedThisFrame)
				{
					return PC_KeyState.U_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.U_Held;
				}
				else
				{
					return PC_KeyState.U_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.I:
				if (PressedThisFrame)
				{
					return PC_KeyState.I_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.I_Held;
				}
				else
				{
					return PC_KeyState.I_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.O:
				if (PressedThisFrame)
				{
					return PC_KeyState.O_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.O_Held;
				}
				else
				{
					return PC_KeyState.O_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.P:
				if (PressedThisFrame)
				{
					return PC_KeyState.P_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.P_Held;
				}
				else
				{
					return PC_KeyState.P_Released;
				}

			// Keys.OemOpenBrackets and Keys.OemCloseBrackets read the OpenBrackets and
			// CloseBrackets groups.
			case Microsoft.Xna.Framework.Input.Keys.OemOpenBrackets:
				if (PressedThisFrame)
				{
					return PC_KeyState.OpenBrackets_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.OpenBrackets_Held;
				}
				else
				{
					return PC_KeyState.OpenBrackets_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.OemCloseBrackets:
				if (PressedThisFrame)
				{
					return PC_KeyState.CloseBrackets_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.CloseBrackets_Held;
				}
				else
				{
					return PC_KeyState.CloseBrackets_Released;
				}

			// Keys.OemPipe reads the Pipe group.
			case Microsoft.Xna.Framework.Input.Keys.OemPipe:
				if (PressedThisFrame)
				{
					return PC_KeyState.Pipe_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Pipe_Held;
				}
				else
				{
					return PC_KeyState.Pipe_Released;
				}

			// The middle letter row follows the same pattern as the top row: Keys.A reads
			// A_PressedThisFrame, A_Held or A_Released depending on the flags.
			case Microsoft.Xna.Framework.Input.Keys.A:
				if (PressedThisFrame)
				{
					return PC_KeyState.A_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.A_Held;
				}
				else
				{
					return PC_KeyState.A_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.S:
				if (PressedThisFrame)
				{
					return PC_KeyState.S_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.S_Held;
				}
				else
				{
					return PC_KeyState.S_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.D:
				if (PressedThisFrame)
				{
					return PC_KeyState.D_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.D_Held;
				}
				else
				{
					return PC_KeyState.D_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F:
				if (PressedThisFrame)
				{
					return PC_KeyState.F_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F_Held;
				}
				else
				{
					return PC_KeyState.F_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.G:
				if (PressedThisFrame)
				{
					return PC_KeyState.G_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.G_Held;
				}
				else
				{
					return PC_KeyState.G_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.H:
				if (PressedThisFrame)
				{
					return PC_KeyState.H_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.H_Held;
				}
				else
				{
					return PC_KeyState.H_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.J:
				if (PressedThisFrame)
				{
					return PC_KeyState.J_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.J_Held;
				}
				else
				{
					return PC_KeyState.J_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.K:
				if (PressedThisFrame)
				{
					return PC_KeyState.K_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.K_Held;
				}
				else
				{
					return PC_KeyState.K_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.L:
				if (PressedThisFrame)
				{
					return PC_KeyState.L_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.L_Held;
				}
				else
				{
					return PC_KeyState.L_Released;
				}

			// Keys.OemSemicolon reads the SemiColon group, spelled with a capital C in the member
			// names.
			case Microsoft.Xna.Framework.Input.Keys.OemSemicolon:
				if (PressedThisFrame)
				{
					return PC_KeyState.SemiColon_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.SemiColon_Held;
				}
				else
				{
					return PC_KeyState.SemiColon_Released;
				}

			// Keys.OemQuotes reads the Quotes group.
			case Microsoft.Xna.Framework.Input.Keys.OemQuotes:
				if (PressedThisFrame)
				{
					return PC_KeyState.Quotes_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Quotes_Held;
				}
				else
				{
					return PC_KeyState.Quotes_Released;
				}

			// Like the arrow keys, Enter uses a first-branch member ending in _Pressed,
			// PC_KeyState.Enter_Pressed, rather than _PressedThisFrame.
			case Microsoft.Xna.Framework.Input.Keys.Enter:
				if (PressedThisFrame)
				{
					return PC_KeyState.Enter_Pressed;
				}
				else if (Held)
				{
					return PC_KeyState.Enter_Held;
				}
				else
				{
					return PC_KeyState.Enter_Released;
				}

			// Keys.LeftShift reads the LShift group, whose held member is spelled LShift_held with
			// a lower-case h; the other two branches use the usual capitalisation.
			case Microsoft.Xna.Framework.Input.Keys.LeftShift:
				if (PressedThisFrame)
				{
					return PC_KeyState.LShift_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.LShift_held;
				}
				else
				{
					return PC_KeyState.LShift_Released;
				}

			// The bottom letter row follows the same per-letter pattern, for example Keys.Z with
			// Held true and PressedThisFrame false returns PC_KeyState.Z_Held.
			case Microsoft.Xna.Framework.Input.Keys.Z:
				if (PressedThisFrame)
				{
					return PC_KeyState.Z_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Z_Held;
				}
				else
				{
					return PC_KeyState.Z_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.X:
				if (PressedThisFrame)
				{
					return PC_KeyState.X_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.X_Held;
				}
				else
				{
					return PC_KeyState.X_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.C:
				if (PressedThisFrame)
				{
					return PC_KeyState.C_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.C_Held;
				}
				else
				{
					return PC_KeyState.C_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.V:
				if (PressedThisFrame)
				{
					return PC_KeyState.V_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.V_Held;
				}
				else
				{
					return PC_KeyState.V_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.B:
				if (PressedThisFrame)
				{
					return PC_KeyState.B_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.B_Held;
				}
				else
				{
					return PC_KeyState.B_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.N:
				if (PressedThisFrame)
				{
					return PC_KeyState.N_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.N_Held;
				}
				else
				{
					return PC_KeyState.N_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.M:
				if (PressedThisFrame)
				{
					return PC_KeyState.M_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.M_Held;
				}
				else
				{
					return PC_KeyState.M_Released;
				}

			// Keys.OemComma reads the Comma group; its held member is Comma_held, with a
			// lower-case h.
			case Microsoft.Xna.Framework.Input.Keys.OemComma:
				if (PressedThisFrame)
				{
					return PC_KeyState.Comma_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Comma_held;
				}
				else
				{
					return PC_KeyState.Comma_Released;
				}

			// Keys.OemPeriod reads the FullStopPeriod group, again with a lower-case held member.
			case Microsoft.Xna.Framework.Input.Keys.OemPeriod:
				if (PressedThisFrame)
				{
					return PC_KeyState.FullStopPeriod_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.FullStopPeriod_held;
				}
				else
				{
					return PC_KeyState.FullStopPeriod_Released;
				}

			// Keys.OemQuestion reads the FwdSlash group, so code asking about OemQuestion gets the
			// values stored in FwdSlash_PressedThisFrame, FwdSlash_held and FwdSlash_Released.
			case Microsoft.Xna.Framework.Input.Keys.OemQuestion:
				if (PressedThisFrame)
				{
					return PC_KeyState.FwdSlash_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.FwdSlash_held;
				}
				else
				{
					return PC_KeyState.FwdSlash_Released;
				}

			// Keys.RightShift reads the RShift group. It is separate from the LShift group, so a
			// check on LeftShift says nothing about the right shift key.
			case Microsoft.Xna.Framework.Input.Keys.RightShift:
				if (PressedThisFrame)
				{
					return PC_KeyState.RShift_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.RShift_held;
				}
				else
				{
					return PC_KeyState.RShift_Released;
				}

			// The function keys F1 to F12 each read a group named after the key, such as
			// F1_PressedThisFrame, F1_Held and F1_Released.
			case Microsoft.Xna.Framework.Input.Keys.F1:
				if (PressedThisFrame)
				{
					return PC_KeyState.F1_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F1_Held;
				}
				else
				{
					return PC_KeyState.F1_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F2:
				if (PressedThisFrame)
				{
					return PC_KeyState.F2_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F2_Held;
				}
				else
				{
					return PC_KeyState.F2_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F3:
				if (PressedThisFrame)
				{
					return PC_KeyState.F3_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F3_Held;
				}
				else
				{
					return PC_KeyState.F3_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F4:
				if (PressedThisFrame)
				{
					return PC_KeyState.F4_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F4_Held;
				}
				else
				{
					return PC_KeyState.F4_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F5:
				if (PressedThisFrame)
				{
					return PC_KeyState.F5_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F5_Held;
				}
				else
				{
					return PC_KeyState.F5_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F6:
				if (PressedThisFrame)
				{
					return PC_KeyState.F6_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F6_Held;
				}
				else
				{
					return PC_KeyState.F6_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F7:
				if (PressedThisFrame)
				{
					return PC_KeyState.F7_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F7_Held;
				}
				else
				{
					return PC_KeyState.F7_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F8:
				if (PressedThisFrame)
				{
					return PC_KeyState.F8_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F8_Held;
				}
				else
				{
					return PC_KeyState.F8_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F9:
				if (PressedThisFrame)
				{
					return PC_KeyState.F9_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F9_Held;
				}
				else
				{
					return PC_KeyState.F9_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F10:
				if (PressedThisFrame)
				{
					return PC_KeyState.F10_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F10_Held;
				}
				else
				{
					return PC_KeyState.F10_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F11:
				if (PressedThisFrame)
				{
					return PC_KeyState.F11_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F11_Held;
				}
				else
				{
					return PC_KeyState.F11_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.F12:
				if (PressedThisFrame)
				{
					return PC_KeyState.F12_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.F12_Held;
				}
				else
				{
					return PC_KeyState.F12_Released;
				}

			// The editing keys Insert, Home, Delete, End, PageUp and PageDown each read a group
			// named after the key.
			case Microsoft.Xna.Framework.Input.Keys.Insert:
				if (PressedThisFrame)
				{
					return PC_KeyState.Insert_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Insert_Held;
				}
				else
				{
					return PC_KeyState.Insert_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Home:
				if (PressedThisFrame)
				{
					return PC_KeyState.Home_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Home_Held;
				}
				else
				{
					return PC_KeyState.Home_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Delete:
				if (PressedThisFrame)
				{
					return PC_KeyState.Delete_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Delete_Held;
				}
				else
				{
					return PC_KeyState.Delete_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.End:
				if (PressedThisFrame)
				{
					return PC_KeyState.End_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.End_Held;
				}
				else
				{
					return PC_KeyState.End_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.PageUp:
				if (PressedThisFrame)
				{
					return PC_KeyState.PageUp_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.PageUp_Held;
				}
				else
				{
					return PC_KeyState.PageUp_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.PageDown:
				if (PressedThisFrame)
				{
					return PC_KeyState.PageDown_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.PageDown_Held;
				}
				else
				{
					return PC_KeyState.PageDown_Released;
				}

			// Keys.NumLock reads the NumLock group. The number pad keys that follow read their own
			// NumPad groups, apart from the top-row digit groups.
			case Microsoft.Xna.Framework.Input.Keys.NumLock:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumLock_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumLock_Held;
				}
				else
				{
					return PC_KeyState.NumLock_Released;
				}

			// Trace: GetThisKeyState(Keys.NumPad0, true) returns
			// PC_KeyState.NumPad0_PressedThisFrame, while the same call with Keys.D0 returns
			// PC_KeyState.Zero_PressedThisFrame, so callers that want either zero key must ask
			// about both.
			case Microsoft.Xna.Framework.Input.Keys.NumPad0:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad0_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad0_Held;
				}
				else
				{
					return PC_KeyState.NumPad0_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad1:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad1_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad1_Held;
				}
				else
				{
					return PC_KeyState.NumPad1_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad2:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad2_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad2_Held;
				}
				else
				{
					return PC_KeyState.NumPad2_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad3:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad3_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad3_Held;
				}
				else
				{
					return PC_KeyState.NumPad3_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad4:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad4_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad4_Held;
				}
				else
				{
					return PC_KeyState.NumPad4_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad5:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad5_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad5_Held;
				}
				else
				{
					return PC_KeyState.NumPad5_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad6:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad6_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad6_Held;
				}
				else
				{
					return PC_KeyState.NumPad6_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad7:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad7_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad7_Held;
				}
				else
				{
					return PC_KeyState.NumPad7_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad8:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad8_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad8_Held;
				}
				else
				{
					return PC_KeyState.NumPad8_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.NumPad9:
				if (PressedThisFrame)
				{
					return PC_KeyState.NumPad9_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.NumPad9_Held;
				}
				else
				{
					return PC_KeyState.NumPad9_Released;
				}

			// Keys.Divide, Multiply, Subtract, Add and Decimal read groups with the same names.
			// Subtract and Add do not share state with OemMinus and OemPlus above; a check on one
			// key does not report the other.
			case Microsoft.Xna.Framework.Input.Keys.Divide:
				if (PressedThisFrame)
				{
					return PC_KeyState.Divide_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Divide_Held;
				}
				else
				{
					return PC_KeyState.Divide_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Multiply:
				if (PressedThisFrame)
				{
					return PC_KeyState.Multiply_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Multiply_Held;
				}
				else
				{
					return PC_KeyState.Multiply_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Subtract:
				if (PressedThisFrame)
				{
					return PC_KeyState.Subtract_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Subtract_Held;
				}
				else
				{
					return PC_KeyState.Subtract_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Add:
				if (PressedThisFrame)
				{
					return PC_KeyState.Add_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Add_Held;
				}
				else
				{
					return PC_KeyState.Add_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Decimal:
				if (PressedThisFrame)
				{
					return PC_KeyState.Decimal_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Decimal_Held;
				}
				else
				{
					return PC_KeyState.Decimal_Released;
				}

			// The modifier and system keys LeftControl, LeftWindows and LeftAlt each read a group
			// with the key's own name, unlike LeftShift, which reads the LShift group.
			case Microsoft.Xna.Framework.Input.Keys.LeftControl:
				if (PressedThisFrame)
				{
					return PC_KeyState.LeftControl_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.LeftControl_Held;
				}
				else
				{
					return PC_KeyState.LeftControl_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.LeftWindows:
				if (PressedThisFrame)
				{
					return PC_KeyState.LeftWindows_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.LeftWindows_Held;
				}
				else
				{
					return PC_KeyState.LeftWindows_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.LeftAlt:
				if (PressedThisFrame)
				{
					return PC_KeyState.LeftAlt_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.LeftAlt_Held;
				}
				else
				{
					return PC_KeyState.LeftAlt_Released;
				}

			// Keys.Space reads the Spacebar group.
			case Microsoft.Xna.Framework.Input.Keys.Space:
				if (PressedThisFrame)
				{
					return PC_KeyState.Spacebar_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Spacebar_Held;
				}
				else
				{
					return PC_KeyState.Spacebar_Released;
				}

			// RightAlt, RightWindows, Apps and RightControl read groups named after the key,
			// separate from the matching left-hand groups.
			case Microsoft.Xna.Framework.Input.Keys.RightAlt:
				if (PressedThisFrame)
				{
					return PC_KeyState.RightAlt_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.RightAlt_Held;
				}
				else
				{
					return PC_KeyState.RightAlt_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.RightWindows:
				if (PressedThisFrame)
				{
					return PC_KeyState.RightWindows_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.RightWindows_Held;
				}
				else
				{
					return PC_KeyState.RightWindows_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.Apps:
				if (PressedThisFrame)
				{
					return PC_KeyState.Apps_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.Apps_Held;
				}
				else
				{
					return PC_KeyState.Apps_Released;
				}

			case Microsoft.Xna.Framework.Input.Keys.RightControl:
				if (PressedThisFrame)
				{
					return PC_KeyState.RightControl_PressedThisFrame;
				}
				else if (Held)
				{
					return PC_KeyState.RightControl_Held;
				}
				else
				{
					return PC_KeyState.RightControl_Released;
				}

			// Any key without a case, such as Keys.None or Keys.CapsLock, returns false whatever
			// the flags, so a false result cannot tell an unlisted key from a listed key that is
			// not in the asked-for state.
			default:
				return false;
		}
	}
}
