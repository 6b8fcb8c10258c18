/*
 * Maps 160 character codes, U+FF00 through U+FF9F, to pixel rectangles on one texture and adds
 * each mapping to a dictionary the caller supplies. The constructor only sets inherited fields:
 * the character set tag, the texture path and the inclusive code range. CreateFontSet reads none
 * of those fields and keeps no state of its own; its only effect is the Add calls on its argument.
 * The sheet has two rows of glyph cells at y = 1 and y = 22. The first row holds U+FF00 to U+FF4A
 * and the second holds U+FF4B to U+FF9F, so entry order follows both code point order and
 * left-to-right position on the image.
 */
namespace PixelDice
{
	/// <summary>
	/// One glyph sheet covers the code range U+FF00 to U+FF9F: full-width ASCII forms, the white
	/// parentheses, and half-width katakana with their punctuation and sound marks.
	/// </summary>
	class FontSet_JapaneseRoman_CJK : SEngine.FontBase
	{
		/// <summary>コンストラクタ</summary>
		public FontSet_JapaneseRoman_CJK()
		{
			// The character set tag, texture path and index range below describe one sheet
			// together, so a change to one has to match the others.
			this.CharacterSet = SEngine.CharSet.CJK;
			// Content path without extension, relative to the content root; the rectangles in
			// CreateFontSet are pixel positions on this image.
			this.TextureFileName = "Fonts/japromancharas";
			// 65280 is 0xFF00, the first code point that CreateFontSet registers.
			this.startIndex = 65280;
			// 65439 is 0xFF9F, the last code point registered. Both ends are inclusive: 0xFF9F -
			// 0xFF00 + 1 = 160 codes, and CreateFontSet adds exactly 160 entries, one per code
			// with no gaps.
			this.endIndex = 65439;
		}

		/// <summary>フォントのマップを作成</summary>
		public override void CreateFontSet(System.Collections.Generic.Dictionary<char, SEngine.SpringFontCharacter> FontDictionary)
		{
			// Entries run in code point order, and their rectangles run left to right across the
			// sheet. Each x is the previous x plus the previous width plus a 1-pixel gutter, for
			// example 1 + 6 + 1 = 8 for '！'. A width change therefore shifts every later x in the
			// same row.
			SEngine.SpringFontCharacter c;
			// The range begins at U+FF00 itself, so this entry keeps the table contiguous from
			// startIndex. The four trailing values are the same on every entry in this file, so a
			// spacing change has to be made on all 160 lines.
			c = new SEngine.SpringFontCharacter('＀', new Microsoft.Xna.Framework.Rectangle(1, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			// Dictionary.Add throws ArgumentException on a key that is already present. Calling
			// this method twice on one dictionary, or on a dictionary that already holds any code
			// from 0xFF00 to 0xFF9F, fails at the first duplicate.
			FontDictionary.Add(c.Character, c);
			// '！' is 14 pixels wide, well over the common 9, so '＂' starts at 8 + 14 + 1 = 23 and
			// not at the 18 a 9-pixel glyph would give.
			c = new SEngine.SpringFontCharacter('！', new Microsoft.Xna.Framework.Rectangle(8, 1, 14, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			// The key is read back from the entry just built, so the char literal passed to the
			// constructor on the line above is the one place that decides which code point this
			// rectangle serves.
			FontDictionary.Add(c.Character, c);
			// '＂' is 6 wide, so '＃' starts at 23 + 6 + 1 = 30.
			c = new SEngine.SpringFontCharacter('＂', new Microsoft.Xna.Framework.Rectangle(23, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// From '＃' through '＆' every glyph is 9 wide, giving a 10-pixel stride: 30, 40, 50,
			// 60.
			c = new SEngine.SpringFontCharacter('＃', new Microsoft.Xna.Framework.Rectangle(30, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('＄', new Microsoft.Xna.Framework.Rectangle(40, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('％', new Microsoft.Xna.Framework.Rectangle(50, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('＆', new Microsoft.Xna.Framework.Rectangle(60, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '＇' is 14 wide like '！', so '（' begins at 70 + 14 + 1 = 85; narrowing this rectangle
			// without moving the image would leave every later x in row one pointing at the wrong
			// pixels.
			c = new SEngine.SpringFontCharacter('＇', new Microsoft.Xna.Framework.Rectangle(70, 1, 14, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// Both parentheses are 6 wide: 85 + 6 + 1 = 92 for '）', then 92 + 6 + 1 = 99 for '＊'.
			c = new SEngine.SpringFontCharacter('（', new Microsoft.Xna.Framework.Rectangle(85, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('）', new Microsoft.Xna.Framework.Rectangle(92, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '＊' and '＋' return to the 9-pixel width, so they sit at 99 and 109 and '，' lands at
			// 119.
			c = new SEngine.SpringFontCharacter('＊', new Microsoft.Xna.Framework.Rectangle(99, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('＋', new Microsoft.Xna.Framework.Rectangle(109, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// Widths alternate here, 6 for '，', 9 for '－', 6 for '．', 9 for '／', so the x values
			// step 119, 126, 136, 143 and the digits begin at 143 + 9 + 1 = 153.
			c = new SEngine.SpringFontCharacter('，', new Microsoft.Xna.Framework.Rectangle(119, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '－' sits between two 6-pixel glyphs; 119 + 6 + 1 = 126 places it.
			c = new SEngine.SpringFontCharacter('－', new Microsoft.Xna.Framework.Rectangle(126, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('．', new Microsoft.Xna.Framework.Rectangle(136, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '／' ends at column 143 + 9 = 152, and the one-pixel gap puts '０' at 153.
			c = new SEngine.SpringFontCharacter('／', new Microsoft.Xna.Framework.Rectangle(143, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// Digits are 9 pixels wide except '１' at 6, so the x of every later glyph in this row
			// depends on that narrower width.
			c = new SEngine.SpringFontCharacter('０', new Microsoft.Xna.Framework.Rectangle(153, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// After the 6-pixel '１', '２' starts at 163 + 6 + 1 = 170, and the remaining digits
			// keep a 10-pixel stride through '９' at 240.
			c = new SEngine.SpringFontCharacter('１', new Microsoft.Xna.Framework.Rectangle(163, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// From here to '９' the x values all end in 0 (170, 180 … 240) because every digit
			// after '１' is 9 wide.
			c = new SEngine.SpringFontCharacter('２', new Microsoft.Xna.Framework.Rectangle(170, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('３', new Microsoft.Xna.Framework.Rectangle(180, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('４', new Microsoft.Xna.Framework.Rectangle(190, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('５', new Microsoft.Xna.Framework.Rectangle(200, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('６', new Microsoft.Xna.Framework.Rectangle(210, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('７', new Microsoft.Xna.Framework.Rectangle(220, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('８', new Microsoft.Xna.Framework.Rectangle(230, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '９' occupies columns 240 to 248, so the next glyph, '：', begins at 240 + 9 + 1 =
			// 250.
			c = new SEngine.SpringFontCharacter('９', new Microsoft.Xna.Framework.Rectangle(240, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// The colon and semicolon are both 6 wide: 250 + 6 + 1 = 257 for '；', and 257 + 6 + 1
			// = 264 for '＜'.
			c = new SEngine.SpringFontCharacter('：', new Microsoft.Xna.Framework.Rectangle(250, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('；', new Microsoft.Xna.Framework.Rectangle(257, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '＜', '＝', '＞' and '？' are 9 wide on a 10-pixel stride, 264 to 294, so '＠' begins at
			// 294 + 9 + 1 = 304.
			c = new SEngine.SpringFontCharacter('＜', new Microsoft.Xna.Framework.Rectangle(264, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('＝', new Microsoft.Xna.Framework.Rectangle(274, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('＞', new Microsoft.Xna.Framework.Rectangle(284, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('？', new Microsoft.Xna.Framework.Rectangle(294, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '＠' and 'Ｑ' are 10 pixels wide rather than 9; the following x values (315, 483)
			// already include the extra pixel.
			c = new SEngine.SpringFontCharacter('＠', new Microsoft.Xna.Framework.Rectangle(304, 1, 10, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// The 10-pixel '＠' puts 'Ａ' at 304 + 10 + 1 = 315. 'Ａ' to 'Ｈ' then run at 315, 325 …
			// 385.
			c = new SEngine.SpringFontCharacter('Ａ', new Microsoft.Xna.Framework.Rectangle(315, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｂ', new Microsoft.Xna.Framework.Rectangle(325, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｃ', new Microsoft.Xna.Framework.Rectangle(335, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｄ', new Microsoft.Xna.Framework.Rectangle(345, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｅ', new Microsoft.Xna.Framework.Rectangle(355, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// The capitals keep the 9-pixel width on a 10-pixel stride up to 'Ｈ' at 385.
			c = new SEngine.SpringFontCharacter('Ｆ', new Microsoft.Xna.Framework.Rectangle(365, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｇ', new Microsoft.Xna.Framework.Rectangle(375, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｈ', new Microsoft.Xna.Framework.Rectangle(385, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'Ｉ' is 6 wide, the only narrow capital, so 'Ｊ' starts at 395 + 6 + 1 = 402 and the x
			// values from here to 'Ｐ' end in 2.
			c = new SEngine.SpringFontCharacter('Ｉ', new Microsoft.Xna.Framework.Rectangle(395, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'Ｊ' through 'Ｐ' step by 10 from 402 to 462, which puts 'Ｑ' at 462 + 9 + 1 = 472.
			c = new SEngine.SpringFontCharacter('Ｊ', new Microsoft.Xna.Framework.Rectangle(402, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｋ', new Microsoft.Xna.Framework.Rectangle(412, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｌ', new Microsoft.Xna.Framework.Rectangle(422, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｍ', new Microsoft.Xna.Framework.Rectangle(432, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｎ', new Microsoft.Xna.Framework.Rectangle(442, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｏ', new Microsoft.Xna.Framework.Rectangle(452, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｐ', new Microsoft.Xna.Framework.Rectangle(462, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｑ', new Microsoft.Xna.Framework.Rectangle(472, 1, 10, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// From 'Ｒ' the stride is 10 again: 483, 493 … up to 'Ｚ' at 563.
			c = new SEngine.SpringFontCharacter('Ｒ', new Microsoft.Xna.Framework.Rectangle(483, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｓ', new Microsoft.Xna.Framework.Rectangle(493, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｔ', new Microsoft.Xna.Framework.Rectangle(503, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｕ', new Microsoft.Xna.Framework.Rectangle(513, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｖ', new Microsoft.Xna.Framework.Rectangle(523, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｗ', new Microsoft.Xna.Framework.Rectangle(533, 1, 9, 19), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｘ', new Microsoft.Xna.Framework.Rectangle(543, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('Ｙ', new Microsoft.Xna.Framework.Rectangle(553, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'Ｚ' covers columns 563 to 571, so '［' starts at 563 + 9 + 1 = 573.
			c = new SEngine.SpringFontCharacter('Ｚ', new Microsoft.Xna.Framework.Rectangle(563, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// The square brackets are 6 wide and the backslash 9: 573 + 6 + 1 = 580 for '＼', 580 +
			// 9 + 1 = 590 for '］', 590 + 6 + 1 = 597 for '＾'.
			c = new SEngine.SpringFontCharacter('［', new Microsoft.Xna.Framework.Rectangle(573, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('＼', new Microsoft.Xna.Framework.Rectangle(580, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('］', new Microsoft.Xna.Framework.Rectangle(590, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '＾' and '＿' are 9 wide, at 597 and 607, which puts '｀' at 617.
			c = new SEngine.SpringFontCharacter('＾', new Microsoft.Xna.Framework.Rectangle(597, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('＿', new Microsoft.Xna.Framework.Rectangle(607, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '｀' is 5 wide, the narrowest glyph in row one, so 'ａ' begins at 617 + 5 + 1 = 623.
			c = new SEngine.SpringFontCharacter('｀', new Microsoft.Xna.Framework.Rectangle(617, 1, 5, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// Lower-case letters continue on the same row as the upper case. They share the
			// 9-pixel width, except 'ｉ' (6) and 'ｊ' (7).
			c = new SEngine.SpringFontCharacter('ａ', new Microsoft.Xna.Framework.Rectangle(623, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ａ' to 'ｈ' keep a 10-pixel stride, 623 to 693, so 'ｉ' sits at 693 + 9 + 1 = 703.
			c = new SEngine.SpringFontCharacter('ｂ', new Microsoft.Xna.Framework.Rectangle(633, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｃ', new Microsoft.Xna.Framework.Rectangle(643, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｄ', new Microsoft.Xna.Framework.Rectangle(653, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｅ', new Microsoft.Xna.Framework.Rectangle(663, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｆ', new Microsoft.Xna.Framework.Rectangle(673, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｇ', new Microsoft.Xna.Framework.Rectangle(683, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｈ', new Microsoft.Xna.Framework.Rectangle(693, 1, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ｉ' is 6 wide, which places 'ｊ' at 703 + 6 + 1 = 710.
			c = new SEngine.SpringFontCharacter('ｉ', new Microsoft.Xna.Framework.Rectangle(703, 1, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// Last glyph of the first row: 710 + 7 = 717 is the rightmost pixel column used, so
			// the sheet must be at least that wide.
			c = new SEngine.SpringFontCharacter('ｊ', new Microsoft.Xna.Framework.Rectangle(710, 1, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			// Row one ends with this Add. It holds U+FF00 to U+FF4A, 0x4A + 1 = 75 entries, and
			// row two supplies the other 85 of the 160.
			FontDictionary.Add(c.Character, c);
			// Second row starts here. y = 22 is the first row's y of 1 plus its height of 20 plus
			// a 1-pixel gutter; x restarts at 1.
			c = new SEngine.SpringFontCharacter('ｋ', new Microsoft.Xna.Framework.Rectangle(1, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			// The y of 22 must match the second row on the image. If the first row's height
			// changes, this y and every later y in the method change with it.
			FontDictionary.Add(c.Character, c);
			// 'ｌ' is 6 wide, so 'ｍ' starts at 11 + 6 + 1 = 18 and the row continues on a 10-pixel
			// stride with x values ending in 8.
			c = new SEngine.SpringFontCharacter('ｌ', new Microsoft.Xna.Framework.Rectangle(11, 22, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ｍ' through '｛' run at 18, 28 … 158, all 9 wide.
			c = new SEngine.SpringFontCharacter('ｍ', new Microsoft.Xna.Framework.Rectangle(18, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｎ', new Microsoft.Xna.Framework.Rectangle(28, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｏ', new Microsoft.Xna.Framework.Rectangle(38, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｐ', new Microsoft.Xna.Framework.Rectangle(48, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｑ', new Microsoft.Xna.Framework.Rectangle(58, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｒ', new Microsoft.Xna.Framework.Rectangle(68, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｓ', new Microsoft.Xna.Framework.Rectangle(78, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｔ', new Microsoft.Xna.Framework.Rectangle(88, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｕ', new Microsoft.Xna.Framework.Rectangle(98, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｖ', new Microsoft.Xna.Framework.Rectangle(108, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｗ', new Microsoft.Xna.Framework.Rectangle(118, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｘ', new Microsoft.Xna.Framework.Rectangle(128, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｙ', new Microsoft.Xna.Framework.Rectangle(138, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｚ', new Microsoft.Xna.Framework.Rectangle(148, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '｛' ends at 158 + 9 = 167, so '｜' begins at 168.
			c = new SEngine.SpringFontCharacter('｛', new Microsoft.Xna.Framework.Rectangle(158, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '｜' is 14 pixels wide, so '｝' starts at 168 + 14 + 1 = 183 rather than on the
			// 10-pixel stride.
			c = new SEngine.SpringFontCharacter('｜', new Microsoft.Xna.Framework.Rectangle(168, 22, 14, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('｝', new Microsoft.Xna.Framework.Rectangle(183, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// After the offset caused by '｜', '～' sits at 193, and the two white parentheses
			// continue the 10-pixel stride at 203 and 213.
			c = new SEngine.SpringFontCharacter('～', new Microsoft.Xna.Framework.Rectangle(193, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// U+FF5F and U+FF60, the white parentheses, are the last full-width forms before the
			// half-width block.
			c = new SEngine.SpringFontCharacter('｟', new Microsoft.Xna.Framework.Rectangle(203, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '｠' is 9 wide, so the half-width block starts at 213 + 9 + 1 = 223.
			c = new SEngine.SpringFontCharacter('｠', new Microsoft.Xna.Framework.Rectangle(213, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// Half-width punctuation and katakana from U+FF61 onward. Most use a 7-pixel width on
			// an 8-pixel stride, for example 258, 266, 274.
			c = new SEngine.SpringFontCharacter('｡', new Microsoft.Xna.Framework.Rectangle(223, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			// '｡', '｢' and '｣' are 7 wide on an 8-pixel stride: 223, 231, 239, then '､' at 247.
			FontDictionary.Add(c.Character, c);
			// From '｡' on, glyphs are narrower than the full-width forms, so an x copied from a
			// full-width entry would overlap its neighbour here.
			c = new SEngine.SpringFontCharacter('｢', new Microsoft.Xna.Framework.Rectangle(231, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('｣', new Microsoft.Xna.Framework.Rectangle(239, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '､' is only 3 pixels wide, so '･' starts at 247 + 3 + 1 = 251.
			c = new SEngine.SpringFontCharacter('､', new Microsoft.Xna.Framework.Rectangle(247, 22, 3, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// '･' is 6 wide, so 'ｦ' starts at 251 + 6 + 1 = 258, where the regular 8-pixel stride
			// of the kana begins.
			c = new SEngine.SpringFontCharacter('･', new Microsoft.Xna.Framework.Rectangle(251, 22, 6, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// The small kana 'ｦ' to 'ｯ' all take 7 pixels, at 258, 266 … 330.
			c = new SEngine.SpringFontCharacter('ｦ', new Microsoft.Xna.Framework.Rectangle(258, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｧ', new Microsoft.Xna.Framework.Rectangle(266, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｨ', new Microsoft.Xna.Framework.Rectangle(274, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｩ', new Microsoft.Xna.Framework.Rectangle(282, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｪ', new Microsoft.Xna.Framework.Rectangle(290, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｫ', new Microsoft.Xna.Framework.Rectangle(298, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｬ', new Microsoft.Xna.Framework.Rectangle(306, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｭ', new Microsoft.Xna.Framework.Rectangle(314, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｮ', new Microsoft.Xna.Framework.Rectangle(322, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｯ', new Microsoft.Xna.Framework.Rectangle(330, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// The long-vowel mark 'ｰ' keeps the same 7-pixel cell, at 338 = 330 + 8.
			c = new SEngine.SpringFontCharacter('ｰ', new Microsoft.Xna.Framework.Rectangle(338, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ｱ' to 'ｺ' continue the 8-pixel stride from 346 to 418, so 'ｻ' falls at 418 + 7 + 1
			// = 426.
			c = new SEngine.SpringFontCharacter('ｱ', new Microsoft.Xna.Framework.Rectangle(346, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｲ', new Microsoft.Xna.Framework.Rectangle(354, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｳ', new Microsoft.Xna.Framework.Rectangle(362, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｴ', new Microsoft.Xna.Framework.Rectangle(370, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｵ', new Microsoft.Xna.Framework.Rectangle(378, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｶ', new Microsoft.Xna.Framework.Rectangle(386, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｷ', new Microsoft.Xna.Framework.Rectangle(394, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｸ', new Microsoft.Xna.Framework.Rectangle(402, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｹ', new Microsoft.Xna.Framework.Rectangle(410, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｺ', new Microsoft.Xna.Framework.Rectangle(418, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ｻ' is 8 wide, moving 'ｼ' to 435 instead of 434. The same happens at 'ﾊ' (9 wide)
			// and 'ﾙ' (8 wide).
			c = new SEngine.SpringFontCharacter('ｻ', new Microsoft.Xna.Framework.Rectangle(426, 22, 8, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// After the 8-pixel 'ｻ', the 7-pixel stride of 8 resumes from 435: 'ｽ' 443, 'ｾ' 451,
			// 'ｿ' 459.
			c = new SEngine.SpringFontCharacter('ｼ', new Microsoft.Xna.Framework.Rectangle(435, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｽ', new Microsoft.Xna.Framework.Rectangle(443, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｾ', new Microsoft.Xna.Framework.Rectangle(451, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ｿ', new Microsoft.Xna.Framework.Rectangle(459, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ﾀ' at 467 is 435 + 4 × 8, so the kana x values from here to 'ﾉ' are odd.
			c = new SEngine.SpringFontCharacter('ﾀ', new Microsoft.Xna.Framework.Rectangle(467, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾁ', new Microsoft.Xna.Framework.Rectangle(475, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾂ', new Microsoft.Xna.Framework.Rectangle(483, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾃ', new Microsoft.Xna.Framework.Rectangle(491, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾄ', new Microsoft.Xna.Framework.Rectangle(499, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾅ', new Microsoft.Xna.Framework.Rectangle(507, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾆ', new Microsoft.Xna.Framework.Rectangle(515, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾇ', new Microsoft.Xna.Framework.Rectangle(523, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾈ', new Microsoft.Xna.Framework.Rectangle(531, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ﾉ' ends at 539 + 7 = 546, so 'ﾊ' starts at 547.
			c = new SEngine.SpringFontCharacter('ﾉ', new Microsoft.Xna.Framework.Rectangle(539, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ﾊ' is 9 wide, so 'ﾋ' starts at 547 + 9 + 1 = 557, two pixels past the usual stride.
			c = new SEngine.SpringFontCharacter('ﾊ', new Microsoft.Xna.Framework.Rectangle(547, 22, 9, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// From 'ﾋ' to 'ﾘ' the stride is 8 again: 557, 565 … 661.
			c = new SEngine.SpringFontCharacter('ﾋ', new Microsoft.Xna.Framework.Rectangle(557, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾌ', new Microsoft.Xna.Framework.Rectangle(565, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾍ', new Microsoft.Xna.Framework.Rectangle(573, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾎ', new Microsoft.Xna.Framework.Rectangle(581, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾏ', new Microsoft.Xna.Framework.Rectangle(589, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾐ', new Microsoft.Xna.Framework.Rectangle(597, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾑ', new Microsoft.Xna.Framework.Rectangle(605, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾒ', new Microsoft.Xna.Framework.Rectangle(613, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾓ', new Microsoft.Xna.Framework.Rectangle(621, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾔ', new Microsoft.Xna.Framework.Rectangle(629, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾕ', new Microsoft.Xna.Framework.Rectangle(637, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾖ', new Microsoft.Xna.Framework.Rectangle(645, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾗ', new Microsoft.Xna.Framework.Rectangle(653, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾘ', new Microsoft.Xna.Framework.Rectangle(661, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ﾙ' is 8 wide, so 'ﾚ' starts at 669 + 8 + 1 = 678 and the last few kana sit at 678,
			// 686, 694, 702.
			c = new SEngine.SpringFontCharacter('ﾙ', new Microsoft.Xna.Framework.Rectangle(669, 22, 8, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾚ', new Microsoft.Xna.Framework.Rectangle(678, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾛ', new Microsoft.Xna.Framework.Rectangle(686, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			c = new SEngine.SpringFontCharacter('ﾜ', new Microsoft.Xna.Framework.Rectangle(694, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// 'ﾝ' ends at 702 + 7 = 709, so the sound marks start at 710.
			c = new SEngine.SpringFontCharacter('ﾝ', new Microsoft.Xna.Framework.Rectangle(702, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			FontDictionary.Add(c.Character, c);
			// The voiced and semi-voiced sound marks are separate code points with their own
			// rectangles, registered like any other glyph.
			c = new SEngine.SpringFontCharacter('ﾞ', new Microsoft.Xna.Framework.Rectangle(710, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			// 'ﾞ' at x 710, width 7, has the same horizontal span as 'ｊ' in row one, so the two
			// rows end within a pixel of each other.
			FontDictionary.Add(c.Character, c);
			// Last entry, at endIndex. Its right edge is 718 + 7 = 725, the widest extent on the
			// sheet, so the texture has to be at least 725 pixels wide and 42 pixels tall (row
			// two's y of 22 plus its height of 20).
			c = new SEngine.SpringFontCharacter('ﾟ', new Microsoft.Xna.Framework.Rectangle(718, 22, 7, 20), 0.46f, 0.0f, -0.5f, 0.0f);
			// With this Add the method has registered every code from 0xFF00 to 0xFF9F and nothing
			// else. A lookup for a character outside that range finds no entry that this method
			// added.
			FontDictionary.Add(c.Character, c);
		}
	}
}
