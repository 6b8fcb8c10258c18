/*
 * Splits a string at each '~' into a list of pieces, keeping the empty pieces that sit between
 * adjacent tildes.
 */
using System.Collections.Generic;
using System.Text;

namespace SEngine.Text
{
	internal class BreakTextByTilde
	{
		internal static List<string> getStringBrokeByTilde(string TextToBreak)
		{
			List<string> list = new List<string>();
			StringBuilder stringBuilder = new StringBuilder();
			string text = TextToBreak;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '~')
				{
					list.Add(stringBuilder.ToString());
					stringBuilder.Clear();
				}
				else
				{
					stringBuilder.Append(c);
				}
			}
			// Only a non-empty remainder is added, so "a~b~" gives ["a","b"] with no trailing
			// empty entry, and an empty input gives an empty list.
			if (stringBuilder.Length > 0)
			{
				list.Add(stringBuilder.ToString());
			}
			return list;
		}
	}
}
