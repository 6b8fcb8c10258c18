/*
 * Measures text in either an XNA SpriteFont or a SpringFont. The font is picked by whichever of
 * two optional arguments is non-null. Each public overload passes one font and null for the other
 * to a private worker. One worker adds 'x' characters until the scaled width reaches 460 and
 * returns that sample string. The other measures a StringBuilder's text. If that measurement
 * throws, it drops the characters the font lacks and measures again, and it reports the text it
 * measured through a ref string.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Rendering;

namespace SEngine.Text
{
	public class Measure_String
	{
		public static string SetStringLength_ForOrientationSnappedPixelScale(float TargetMaxWidth, float BaseScale, SpriteFont spritefont)
		{
			return Measure_String.SetStringLength_ForOrientationSnappedPixelScale(TargetMaxWidth, BaseScale, spritefont, null);
		}

		public static string SetStringLength_ForOrientationSnappedPixelScale(float TargetMaxWidth, float BaseScale, SpringFont springFont)
		{
			return Measure_String.SetStringLength_ForOrientationSnappedPixelScale(TargetMaxWidth, BaseScale, null, springFont);
		}

		private static string SetStringLength_ForOrientationSnappedPixelScale(float TargetMaxWidth, float BaseScale, SpriteFont spritefont = null, SpringFont springFont = null)
		{
			float measuredWidth = 0f;
			string text = "";
			// Each measured width is multiplied by the scale OrientationMath derives from
			// BaseScale, so a larger snapped scale yields fewer characters.
			float resolutionSnappedScaleToMatchRotation = OrientationMath.GetResolutionSnappedScaleToMatchRotation(BaseScale);
			if (spritefont != null)
			{
				// The loop stops at the first length whose scaled width is at least 460, so the
				// returned string is the shortest run of 'x' that reaches that width. With both
				// fonts null, the result is an empty string.
				while (measuredWidth < 460f)
				{
					text += "x";
					measuredWidth = spritefont.MeasureString(text).X * resolutionSnappedScaleToMatchRotation;
				}
			}
			else if (springFont != null)
			{
				while (measuredWidth < 460f)
				{
					text += "x";
					measuredWidth = SpringFontUtil.MeasureString(text, springFont).X * resolutionSnappedScaleToMatchRotation;
				}
			}
			return text;
		}

		public static Vector2 MeasuerstringFromBuilder(StringBuilder builder, SpriteFont GameFont, ref string TextAsString_WithStrippedCharacters)
		{
			return Measure_String.MeasuerstringFromBuilder(builder, ref TextAsString_WithStrippedCharacters, GameFont, null);
		}

		public static Vector2 MeasuerstringFromBuilder(StringBuilder builder, SpringFont SpringFontDictionary, ref string TextAsString_WithStrippedCharacters)
		{
			return Measure_String.MeasuerstringFromBuilder(builder, ref TextAsString_WithStrippedCharacters, null, SpringFontDictionary);
		}

		private static Vector2 MeasuerstringFromBuilder(StringBuilder builder, ref string TextAsString_WithStrippedCharacters, SpriteFont GameFont = null, SpringFont springFont = null)
		{
			// The ref string is reset before any work and afterwards holds exactly the text that
			// produced the returned size.
			TextAsString_WithStrippedCharacters = "";
			Vector2 result = Vector2.Zero;
			try
			{
				// If converting or measuring the full text throws, for example on a character the
				// font cannot draw, control falls through to the stripping pass below. With both
				// fonts null, the copied text is returned with Vector2.Zero.
				TextAsString_WithStrippedCharacters = Convert.ToString(builder);
				if (GameFont != null)
				{
					result = GameFont.MeasureString(TextAsString_WithStrippedCharacters);
				}
				else if (springFont != null)
				{
					result = SpringFontUtil.MeasureString(TextAsString_WithStrippedCharacters, springFont);
				}
				return result;
			}
			catch
			{
			}
			// The fallback rebuilds the text from only the characters the font knows:
			// SpriteFont.Characters, or the keys of the SpringFont dictionary. So "a☃b" measured
			// in a font without the snowman measures and returns "ab".
			TextAsString_WithStrippedCharacters = "";
			if (GameFont != null)
			{
				for (int i = 0; i < builder.Length; i++)
				{
					if (GameFont.Characters.Contains(builder[i]))
					{
						TextAsString_WithStrippedCharacters += builder[i].ToString();
					}
				}
				result = GameFont.MeasureString(TextAsString_WithStrippedCharacters);
			}
			else if (springFont != null)
			{
				for (int j = 0; j < builder.Length; j++)
				{
					if (springFont.SpringFontDictionary.ContainsKey(builder[j]))
					{
						TextAsString_WithStrippedCharacters += builder[j].ToString();
					}
				}
				result = SpringFontUtil.MeasureString(TextAsString_WithStrippedCharacters, springFont);
			}
			return result;
		}
	}
}
