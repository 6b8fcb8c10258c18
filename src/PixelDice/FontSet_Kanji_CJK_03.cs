/*
 * Sets up a CJK font set that loads one texture and covers a fixed index range.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace PixelDice
{
	partial class FontSet_Kanji_CJK_03 : FontBase
	{
		public FontSet_Kanji_CJK_03()
		{
			CharacterSet = CharSet.CJK;
			TextureFileName = "Fonts/kanji_v2_03";
			// The range spans 28224 minus 25496, which is 2728 index steps.
			startIndex = 25496;
			endIndex = 28224;
		}
	}
}
