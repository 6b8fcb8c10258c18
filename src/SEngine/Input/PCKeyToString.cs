/*
 * Maps a keyboard key to a short text label. Its cases cover every key that
 * WaitingForPCKeyPress.GetKeyPressed can return apart from Keys.None, plus Caps Lock, so a key
 * captured there can always be shown by name.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
   public class PCKeyToString
    {


       /// <summary>
       /// Pure lookup with no state: each listed key returns a fixed literal, so the same key
       /// always gets the same label.
       /// </summary>
       public static string GetPCKeyToString(Keys key)
       {

           switch (key)
           {
               // Escape and the arrows use short words; from here on the cases follow the rows of
               // a standard keyboard, which makes it easy to place a new case.
               case Keys.Escape:
                   return "Esc";
               case Keys.Down:
                   return "Down";
               case Keys.Up:
                   return "Up";
               case Keys.Left:
                   return "Left";
               case Keys.Right:
                   return "Right";


               // Symbol keys are labelled with their unshifted character rather than the enum
               // name, for example OemTilde as a backtick and OemPlus as "=".
               case Keys.OemTilde:
                   return "`";
               // Top-row digits keep the enum's D prefix, so they read D1 to D0 and do not clash
               // with the numpad's N0 to N9 labels.
               case Keys.D1:
                   return "D1";
               case Keys.D2:
                   return "D2";
               case Keys.D3:
                   return "D3";
               case Keys.D4:
                   return "D4";
               case Keys.D5:
                   return "D5";
               case Keys.D6:
                   return "D6";
               case Keys.D7:
                   return "D7";
               case Keys.D8:
                   return "D8";
               case Keys.D9:
                   return "D9";
               case Keys.D0:
                   return "D0";
               case Keys.OemMinus:
                   return "-";
               case Keys.OemPlus:
                   return "=";
               case Keys.Back:
                   return "Backspace";
               case Keys.Tab:
                   return "Tab";
               case Keys.Q:
                   return "Q";
               case Keys.W:
                   return "W";
               case Keys.E:
                   return "E";
               case Keys.R:
                   return "R";
               case Keys.T:
                   return "T";
               case Keys.Y:
                   return "Y";
               case Keys.U:
                   return "U";
               case Keys.I:
                   return "I";
               case Keys.O:
                   return "O";
               case Keys.P:
                   return "P";
               case Keys.OemOpenBrackets:
                   return "[";
               case Keys.OemCloseBrackets:
                   return "]";
               // Verbatim string, so the single backslash needs no escaping.
               case Keys.OemPipe:
                   return @"\";
               // Caps Lock is the one key labelled here that GetKeyPressed never returns.
               case Keys.CapsLock:
                   return "Caps Lock";
               case Keys.A:
                   return "A";
               case Keys.S:
                   return "S";
               case Keys.D:
                   return "D";
               case Keys.F:
                   return "F";
               case Keys.G:
                   return "G";
               case Keys.H:
                   return "H";
               case Keys.J:
                   return "J";
               case Keys.K:
                   return "K";
               case Keys.L:
                   return "L";
               case Keys.OemSemicolon:
                   return ";";
               case Keys.OemQuotes:
                   return "'";
               case Keys.Enter:
                   return "Enter";
               // Left and right variants of Shift, Ctrl, Alt and Windows get L and R prefixes, so
               // a binding to one side is shown distinctly.
               case Keys.LeftShift:
                   return "L Shift";
               case Keys.Z:
                   return "Z";
               case Keys.X:
                   return "X";
               case Keys.C:
                   return "C";
               case Keys.V:
                   return "V";
               case Keys.B:
                   return "B";
               case Keys.N:
                   return "N";
               case Keys.M:
                   return "M";
               case Keys.OemComma:
                   return ",";
               case Keys.OemPeriod:
                   return ".";
               // OemQuestion is shown as "/", the same text as Keys.Divide below, so labels are
               // not unique and cannot be mapped back to a single key.
               case Keys.OemQuestion:
                   return "/";
               case Keys.RightShift:
                   return "R Shift";
               case Keys.LeftControl:
                   return "L Ctrl";
               case Keys.LeftWindows:
                   return "L Windows";
               case Keys.LeftAlt:
                   return "L Alt";
               case Keys.Space:
                   return "Space";
               case Keys.RightAlt:
                   return "R Alt";
               case Keys.RightWindows:
                   return "R Windows";
               case Keys.Apps:
                   return "Apps";
               case Keys.RightControl:
                   return "R Ctrl";
               // Function keys use their enum names unchanged.
               case Keys.F1:
                   return "F1";
               case Keys.F2:
                   return "F2";
               case Keys.F3:
                   return "F3";
               case Keys.F4:
                   return "F4";
               case Keys.F5:
                   return "F5";
               case Keys.F6:
                   return "F6";
               case Keys.F7:
                   return "F7";
               case Keys.F8:
                   return "F8";
               case Keys.F9:
                   return "F9";
               case Keys.F10:
                   return "F10";
               case Keys.F11:
                   return "F11";
               case Keys.F12:
                   return "F12";
               // Page Up, Page Down and Num Lock get a space added for display; the other
               // navigation keys use their names as they are.
               case Keys.Insert:
                   return "Insert";
               case Keys.Delete:
                   return "Delete";
               case Keys.Home:
                   return "Home";
               case Keys.End:
                   return "End";
               case Keys.PageUp:
                   return "Page Up";
               case Keys.PageDown:
                   return "Page Down";
               case Keys.NumLock:
                   return "Num Lock";
               // Numpad digits are shortened to N plus the digit.
               case Keys.NumPad0:
                   return "N0";
               case Keys.NumPad1:
                   return "N1";
               case Keys.NumPad2:
                   return "N2";
               case Keys.NumPad3:
                   return "N3";
               case Keys.NumPad4:
                   return "N4";
               case Keys.NumPad5:
                   return "N5";
               case Keys.NumPad6:
                   return "N6";
               case Keys.NumPad7:
                   return "N7";
               case Keys.NumPad8:
                   return "N8";
               case Keys.NumPad9:
                   return "N9";
               // Numpad operators show their symbol, which repeats the labels "/", "-" and "."
               // already used for OemQuestion, OemMinus and OemPeriod.
               case Keys.Divide:
                   return "/";
               case Keys.Multiply:
                   return "*";
               case Keys.Subtract:
                   return "-";
               case Keys.Add:
                   return "+";
               case Keys.Decimal:
                   return ".";

               // Unlisted keys, including Keys.None, get an empty string rather than an exception
               // or the enum name.
               default:
                   return "";

           }

       }
    }
}
