/*
 * Fills a caller-supplied dictionary with 63 glyph entries for the Japanese punctuation block.
 * Each entry gets its own pixel rectangle and the same four float arguments. The constructor
 * records a texture path, a character-set tag and a code-point span that match these entries.
 * CreateFontSet never reads those fields, so the two parts are tied only by keeping their values
 * consistent by hand. The rectangles pack into four rows of height 20, placed 21 pixels apart, and
 * each cell starts one pixel after the previous cell ends.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;

namespace PixelDice;
/// <summary>
/// Glyph table is hard-coded. The fields assigned in the constructor are not declared here, so they
/// come from outside this class.
/// </summary>
internal class FontSet_JapanesePunctuation_CJK : FontBase {
	/// <summary>
	/// Adds entries in ascending character order with Dictionary.Add, which throws on a key already
	/// present. Passing a dictionary that already holds any of these characters, or calling this
	/// twice on the same one, stops at the first clash. The entries added before that point stay in
	/// the dictionary.
	/// </summary>
	public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary) {
		// One variable is reused for every entry. Reassigning it for the next glyph leaves the
		// entries already added unchanged, because the dictionary holds its own reference or copy.
		SpringFontCharacter tempSpringCharacter;

		// Character '　'
		tempSpringCharacter = new SpringFontCharacter('　', new Rectangle(1, 1, 6, 20), 0.44f, 0f, -0.5f, 0f);
		// Keyed by the entry's Character property rather than the literal. The first row starts at
		// x=1 with width 6, covering columns 1 to 6. The next cell therefore begins at 1+6+1=8,
		// which leaves one blank column between glyphs.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '、'
		tempSpringCharacter = new SpringFontCharacter('、', new Rectangle(8, 1, 5, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '。'
		tempSpringCharacter = new SpringFontCharacter('。', new Rectangle(14, 1, 8, 20), 0.44f, 0f, -0.5f, 0f);
		// Same spacing rule traced once more: '、' sits at 8 with width 5, so this cell starts at
		// 8+5+1=14. It ends at 14+8=22, and '〃' starts at 23.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〃'
		tempSpringCharacter = new SpringFontCharacter('〃', new Rectangle(23, 1, 9, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〄'
		tempSpringCharacter = new SpringFontCharacter('〄', new Rectangle(33, 1, 17, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '々'
		tempSpringCharacter = new SpringFontCharacter('々', new Rectangle(51, 1, 11, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〆'
		tempSpringCharacter = new SpringFontCharacter('〆', new Rectangle(63, 1, 14, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〇'
		tempSpringCharacter = new SpringFontCharacter('〇', new Rectangle(78, 1, 17, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〈'
		tempSpringCharacter = new SpringFontCharacter('〈', new Rectangle(96, 1, 6, 20), 0.44f, 0f, -0.5f, 0f);
		// Bracket pairs share a width so both halves of a pair occupy equal cells. Here both are
		// 6, so '〉' begins at 96+6+1=103.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〉'
		tempSpringCharacter = new SpringFontCharacter('〉', new Rectangle(103, 1, 6, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '《'
		tempSpringCharacter = new SpringFontCharacter('《', new Rectangle(110, 1, 10, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '》'
		tempSpringCharacter = new SpringFontCharacter('》', new Rectangle(121, 1, 10, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '「'
		tempSpringCharacter = new SpringFontCharacter('「', new Rectangle(132, 1, 7, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '」'
		tempSpringCharacter = new SpringFontCharacter('」', new Rectangle(140, 1, 8, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '『'
		tempSpringCharacter = new SpringFontCharacter('『', new Rectangle(149, 1, 10, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '』'
		tempSpringCharacter = new SpringFontCharacter('』', new Rectangle(160, 1, 10, 20), 0.44f, 0f, -0.5f, 0f);
		// Last cell of the first row, covering x 160 to 169. The next entry wraps to a new row
		// instead of continuing at x=171.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '【'
		tempSpringCharacter = new SpringFontCharacter('【', new Rectangle(1, 22, 7, 20), 0.44f, 0f, -0.5f, 0f);
		// Row two returns to x=1 at y=22. That is the first row's y=1, plus its height of 20, plus
		// one gap pixel. Rows three and four follow at 43 and 64 by the same step of 21.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '】'
		tempSpringCharacter = new SpringFontCharacter('】', new Rectangle(9, 22, 8, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〒'
		tempSpringCharacter = new SpringFontCharacter('〒', new Rectangle(18, 22, 14, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〓'
		tempSpringCharacter = new SpringFontCharacter('〓', new Rectangle(33, 22, 14, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〔'
		tempSpringCharacter = new SpringFontCharacter('〔', new Rectangle(48, 22, 6, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〕'
		tempSpringCharacter = new SpringFontCharacter('〕', new Rectangle(55, 22, 6, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〖'
		tempSpringCharacter = new SpringFontCharacter('〖', new Rectangle(62, 22, 8, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〗'
		tempSpringCharacter = new SpringFontCharacter('〗', new Rectangle(71, 22, 8, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〘'
		tempSpringCharacter = new SpringFontCharacter('〘', new Rectangle(80, 22, 8, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〙'
		tempSpringCharacter = new SpringFontCharacter('〙', new Rectangle(89, 22, 8, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〚'
		tempSpringCharacter = new SpringFontCharacter('〚', new Rectangle(98, 22, 7, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〛'
		tempSpringCharacter = new SpringFontCharacter('〛', new Rectangle(106, 22, 7, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〜'
		tempSpringCharacter = new SpringFontCharacter('〜', new Rectangle(114, 22, 15, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〝'
		tempSpringCharacter = new SpringFontCharacter('〝', new Rectangle(130, 22, 7, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〞'
		tempSpringCharacter = new SpringFontCharacter('〞', new Rectangle(138, 22, 9, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〟'
		tempSpringCharacter = new SpringFontCharacter('〟', new Rectangle(148, 22, 8, 20), 0.44f, 0f, -0.5f, 0f);
		// Closes row two at x 148 to 155, well short of the other rows. Wrapping follows the
		// listed order, not a fixed row width.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〠'
		tempSpringCharacter = new SpringFontCharacter('〠', new Rectangle(1, 43, 11, 20), 0.44f, 0f, -0.5f, 0f);
		// Row three begins at y=43, which is 22+21, back at x=1.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〡'
		tempSpringCharacter = new SpringFontCharacter('〡', new Rectangle(13, 43, 24, 20), 0.44f, 0f, -0.5f, 0f);
		// Widest cell in the set at 24 pixels. The next cell starts at 13+24+1=38, so changing
		// this width shifts every later x in the row.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〢'
		tempSpringCharacter = new SpringFontCharacter('〢', new Rectangle(38, 43, 7, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〣'
		tempSpringCharacter = new SpringFontCharacter('〣', new Rectangle(46, 43, 11, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〤'
		tempSpringCharacter = new SpringFontCharacter('〤', new Rectangle(58, 43, 12, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〥'
		tempSpringCharacter = new SpringFontCharacter('〥', new Rectangle(71, 43, 11, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〦'
		tempSpringCharacter = new SpringFontCharacter('〦', new Rectangle(83, 43, 15, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〧'
		tempSpringCharacter = new SpringFontCharacter('〧', new Rectangle(99, 43, 15, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〨'
		tempSpringCharacter = new SpringFontCharacter('〨', new Rectangle(115, 43, 15, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〩'
		tempSpringCharacter = new SpringFontCharacter('〩', new Rectangle(131, 43, 16, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〪'
		tempSpringCharacter = new SpringFontCharacter('〪', new Rectangle(148, 43, 5, 20), 0.44f, 0f, -0.5f, 0f);
		// Narrow cells from here to the end of row three (widths 4 to 6) still keep the one-pixel
		// gap: 148+5+1=154 for the next entry.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〫'
		tempSpringCharacter = new SpringFontCharacter('〫', new Rectangle(154, 43, 6, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〬'
		tempSpringCharacter = new SpringFontCharacter('〬', new Rectangle(161, 43, 6, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〭'
		tempSpringCharacter = new SpringFontCharacter('〭', new Rectangle(168, 43, 5, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〮'
		tempSpringCharacter = new SpringFontCharacter('〮', new Rectangle(174, 43, 4, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〯'
		tempSpringCharacter = new SpringFontCharacter('〯', new Rectangle(179, 43, 4, 20), 0.44f, 0f, -0.5f, 0f);
		// Row three's last cell spans 179 to 182.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〰'
		tempSpringCharacter = new SpringFontCharacter('〰', new Rectangle(1, 64, 19, 20), 0.44f, 0f, -0.5f, 0f);
		// Row four begins at y=64, which is 43+21, and runs to the end of the set.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〱'
		tempSpringCharacter = new SpringFontCharacter('〱', new Rectangle(21, 64, 9, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〲'
		tempSpringCharacter = new SpringFontCharacter('〲', new Rectangle(31, 64, 13, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〳'
		tempSpringCharacter = new SpringFontCharacter('〳', new Rectangle(45, 64, 9, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〴'
		tempSpringCharacter = new SpringFontCharacter('〴', new Rectangle(55, 64, 14, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〵'
		tempSpringCharacter = new SpringFontCharacter('〵', new Rectangle(70, 64, 9, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〶'
		tempSpringCharacter = new SpringFontCharacter('〶', new Rectangle(80, 64, 17, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〷'
		tempSpringCharacter = new SpringFontCharacter('〷', new Rectangle(98, 64, 19, 20), 0.44f, 0f, -0.5f, 0f);
		// Resizing any cell in this row means recomputing every later x. For example, '〸' depends
		// on this one through 98+19+1=118.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〸'
		tempSpringCharacter = new SpringFontCharacter('〸', new Rectangle(118, 64, 14, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〹'
		tempSpringCharacter = new SpringFontCharacter('〹', new Rectangle(133, 64, 14, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〺'
		tempSpringCharacter = new SpringFontCharacter('〺', new Rectangle(148, 64, 15, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〻'
		tempSpringCharacter = new SpringFontCharacter('〻', new Rectangle(164, 64, 8, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〼'
		tempSpringCharacter = new SpringFontCharacter('〼', new Rectangle(173, 64, 7, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〽'
		tempSpringCharacter = new SpringFontCharacter('〽', new Rectangle(181, 64, 16, 20), 0.44f, 0f, -0.5f, 0f);
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);

		// Character '〾'
		tempSpringCharacter = new SpringFontCharacter('〾', new Rectangle(198, 64, 14, 20), 0.44f, 0f, -0.5f, 0f);
		// Final entry at 198 with width 14, so 212 is the farthest right edge of any cell. Its
		// bottom edge, 64+20=84, is the lowest in the grid. Any entry appended after it needs
		// either x=213 on this row or a new row at y=85.
		FontDictionary.Add(tempSpringCharacter.Character, tempSpringCharacter);
	}

	/// <summary>
	/// Only sets inherited fields and does not call CreateFontSet. The dictionary is filled
	/// separately, whenever that method is invoked.
	/// </summary>
	public FontSet_JapanesePunctuation_CJK() {
		// Tags the set as CJK.
		CharacterSet = CharSet.CJK;
		// Relative path with no file extension. It names the texture that the rectangles above are
		// laid out for.
		TextureFileName = "Fonts/jappunctuation";
		startIndex = 12288;
		// 12350 is the code point of '〾' (U+303E), the last character registered. Counted
		// inclusively, 12288 to 12350 spans 63 code points, matching the 63 entries added. Adding
		// or removing a glyph at either end therefore needs these bounds changed as well.
		endIndex = 12350;
	}
}
