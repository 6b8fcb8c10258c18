/*
 * Turns keypad presses into an age string of at most two digits and keeps CoppaManager.CurrentAge
 * and EntryBox.MainString in step with it. HasBeenSet records whether the string holds a real
 * digit or only a placeholder. The first digit replaces the placeholder and later digits append.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa.KeyboardVersion
{
	class StringManager
	{
		internal string CurrenString;
		bool HasBeenSet;
		internal StringManager()
		{
			CurrenString = "_";
			HasBeenSet = false;

			// Opening the keypad with an age already set shows that age and lets later digits
			// append to it.
			if (CoppaManager.CurrentAge > -1)
			{
				CurrenString = "" + CoppaManager.CurrentAge;
				HasBeenSet = true;
			}

			EntryBox.MainString = CurrenString;
		}

		internal void SomethingPressed(int Index, ref bool PressedOK)
		{
			Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
			string AddString = " ";
			bool DoneBackSpace = false;
			bool DoOK = false;

			if (Index < 9)
			{
				AddString = "" + (Index + 1);
			}
			// Zero counts only after a digit, so an age can't start with 0; pressing 0 on an empty
			// entry adds nothing.
			if (Index == 10)
			{
				if (HasBeenSet == true && CurrenString.Length > 0 & CurrenString != " ")
				{
					AddString = "0";
				}
				else
				{
					AddString = " ";
				}
			}




			if (Index == 9) //BackButton
			{
				DoneBackSpace = true;
			}

			if (Index == 11) //OK
			{
				DoOK = true;
			}

			if (DoneBackSpace == false && DoOK == false)
			{
				// The length check caps input at two digits: "1" then "2" gives 12, and a third
				// digit is ignored.
				if (CurrenString.Length < 2)
				{
					if (AddString != " ")
					{


						if (HasBeenSet == false)
						{
							HasBeenSet = true;
							CurrenString = AddString;
						}
						else
						{
							CurrenString += AddString;
						}



						if (CurrenString != " ")
						{
							CoppaManager.CurrentAge = Convert.ToInt32(CurrenString);
						}
						else
						{
							CoppaManager.CurrentAge = -1;
						}
					}
				}


			}

			if (DoneBackSpace)
			{
				// Backspace on one character resets to a space placeholder and no age; on two
				// characters it keeps the first digit, so "12" becomes 1.
				if (CurrenString.Length == 1)
				{
					CurrenString = " ";
					HasBeenSet = false;
					CoppaManager.CurrentAge = -1;
				}
				else
				{
					//Delete last stroke
					CurrenString = CurrenString[0].ToString();
					CoppaManager.CurrentAge = Convert.ToInt32(CurrenString);
				}
			}

			// OK raises PressedOK only after a digit has been entered.
			if (DoOK == true && HasBeenSet == true)
			{
				if (CurrenString.Length > 0)
				{
					PressedOK = true;
				}
			}

			EntryBox.MainString = CurrenString;
		}
	}
}
