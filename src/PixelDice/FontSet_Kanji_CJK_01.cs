/*
 * Configures a CJK font with one texture file and a fixed start and end index.
 */
using SEngine;

namespace PixelDice
{
	internal partial class FontSet_Kanji_CJK_01 : FontBase
	{
		public FontSet_Kanji_CJK_01()
		{
	        CharacterSet = CharSet.CJK;
	        TextureFileName = "Fonts/kanji_v2_01";

	        startIndex = 19968;
	        endIndex = 22755;
		}
	}
}
