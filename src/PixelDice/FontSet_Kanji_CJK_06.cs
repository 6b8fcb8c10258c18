/*
 * Sets this font to the CJK character set and a texture spanning indices 33677 to 36392.
 */
using SEngine;

namespace PixelDice
{
	partial class FontSet_Kanji_CJK_06 : FontBase
	{
		public FontSet_Kanji_CJK_06() : base()
		{
			CharacterSet = CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_06";
			startIndex = 33677;
			endIndex = 36392;
		}
	}
}
