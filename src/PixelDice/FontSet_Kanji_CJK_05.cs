/*
 * Sets up one CJK font page: its texture and character index range.
 */
using SEngine;

namespace PixelDice
{
	partial class FontSet_Kanji_CJK_05 : FontBase
	{
		public FontSet_Kanji_CJK_05()
		{
			CharacterSet = CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_05";
			startIndex = 30964;
			endIndex = 33676;
		}
	}
}
