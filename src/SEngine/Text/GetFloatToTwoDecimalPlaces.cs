/*
 * Formats a float with a set number of decimals. It scales the value to an integer and zero-pads
 * its digits. It then copies them into a blank buffer, puts a point before the last
 * NumberOfDecimalPoints digits and strips the leftover spaces. Counts of 2, 3 or 4 choose the
 * scale. Any other count keeps the one-decimal defaults.
 */
using System.Text;

namespace SEngine.Text
{
	public class GetFloatToTwoDecimalPlaces
	{
		public static string GetFloatToDecimalPoints(float Value, int NumberOfDecimalPoints)
		{
			string result = "0.0";
			StringBuilder stringBuilder = new StringBuilder("                         ");
			float multiplier = 10f;
			if (NumberOfDecimalPoints == 2)
			{
				multiplier = 100f;
				result = "0.00";
			}
			if (NumberOfDecimalPoints == 3)
			{
				multiplier = 1000f;
				result = "0.000";
			}
			if (NumberOfDecimalPoints == 4)
			{
				multiplier = 10000f;
				result = "0.0000";
			}
			// Zero skips the digit work and returns the preset "0.0…" string for the chosen count.
			if (Value != 0f)
			{
				// The cast truncates toward zero, so 1.239 at two places becomes 123 and prints as
				// 1.23.
				int scaledValue = (int)(Value * multiplier);
				// Padding to one more digit than the decimal count ensures a digit before the
				// point: 0.05 at two places gives "5", then "005", then "0.05".
				string text = scaledValue.ToString().PadLeft(NumberOfDecimalPoints + 1, '0');
				int pointOffset = 0;
				for (int i = 0; i < text.Length; i++)
				{
					stringBuilder[i + pointOffset] = text[i];
					// After the digit before the decimals is written, later digits shift right by
					// one slot and the point fills the slot this leaves.
					if (i == text.Length - (NumberOfDecimalPoints + 1))
					{
						pointOffset = 1;
						stringBuilder[i + pointOffset] = '.';
					}
				}
				StringBuilder withoutSpaces = new StringBuilder("");
				for (int j = 0; j < stringBuilder.Length; j++)
				{
					if (stringBuilder[j] != ' ')
					{
						withoutSpaces.Append(stringBuilder[j]);
					}
				}
				result = withoutSpaces.ToString();
			}
			return result;
		}
	}
}
