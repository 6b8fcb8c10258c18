/*
 * Sets up one CJK font page with its texture path and index bounds.
 */
using SEngine;

namespace PixelDice {
	partial class FontSet_Kanji_CJK_07 : FontBase {
		public FontSet_Kanji_CJK_07() {
			this.CharacterSet = CharSet.CJK;
			this.TextureFileName = "Fonts/kanji_v2_07";

			this.startIndex = 36393;
			this.endIndex = 39132;
		}
	}
}
