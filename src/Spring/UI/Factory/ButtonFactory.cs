/*
 * Creates buttons that match the current theme. CreateNewButton always builds a newButtonBase 40
 * units high, with a length taken from a preset or passed in directly. CreateButton picks the
 * button class from CurrentTheme.ButtonStyle.
 */
using Spring.UI.Generic;
using Spring.UI.Themes;
using Spring.UI.ButtonNew;
using Spring.UI.Buttons;
using Spring.UI.Interfaces;
using Microsoft.Xna.Framework;

namespace Spring.UI.Factory
{
	internal class ButtonFactory
	{
		internal static float BUTTON_LENGTH_SMALL = 200f;
		internal static float BUTTON_LENGTH_MEDIUM = 300f;
		internal static float BUTTON_LENGTH_LONG = 400f;
		internal static float BUTTON_LENGTH_VERY_LONG = 600f;
		internal static float BUTTON_LENGTH_OVERRIDE = -1f;
		internal static float BUTTON_LENGTH_SQUARE = -2f;

		/// <summary>
		/// DefaultButtonLength.COUNT means no preset, so the length argument is used unchanged.
		/// </summary>
		internal static newButtonBase CreateNewButton(string text, DefaultButtonLength buttonLength = DefaultButtonLength.COUNT,
		                                                     float length = -1.0f)
		{
			float ButoonHeight = 40.0f;
			if (buttonLength != DefaultButtonLength.COUNT) {
				// For example, SMALL gives 200, and PLUS_BUTTON gives the height of 40, which
				// makes a square button.
				length = GetLengthOfButton (buttonLength, ButoonHeight);
			}
			
			var buttonstyle = CurrentTheme.ButtonStyle;
			return new newButtonBase (text, CurrentTheme.ButtonStyle, length, ButoonHeight);
		}
		
		private static float GetLengthOfButton(DefaultButtonLength defaultButtonLength, float ButoonHeight)
		{
			switch(defaultButtonLength)
			{
				case DefaultButtonLength.PLUS_BUTTON: return ButoonHeight;
				case DefaultButtonLength.SMALL: return 200.0f;
				case DefaultButtonLength.MEDIUM: return 300.0f;
				case DefaultButtonLength.LONG: return 400.0f;
				case DefaultButtonLength.VERY_LONG: return 600.0f;
			}
			// Reached only by values with no case; CreateNewButton never passes COUNT here.
			return 10.0f;
		}

		public static ButtonInterface CreateButton(string text, DefaultButtonLength buttonLength, float length)
		{
			ButtonInterface btn;
			// Any style other than NINE_SLICE, including unknown ones, falls back to SimpleButton.
			// SimpleButton ignores buttonLength and uses its default height of 40.
			switch(CurrentTheme.ButtonStyle)
			{
				case UIButtonStyle.SIMPLE:
					{
						btn = new SimpleButton(text, length);
						break;
					}
				case UIButtonStyle.NINE_SLICE:
					{
						btn = new ButtonBase(text, buttonLength, length);
						break;
					}
				default:
					{
						btn = new SimpleButton(text, length);
						break;
					}
			}
			return btn;
		}
	}
}
