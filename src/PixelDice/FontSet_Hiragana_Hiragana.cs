using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;

using SEngine;

namespace PixelDice
{
    /// <summary>
    /// Concrete FontBase that adds only two things: the override that fills a dictionary, and a
    /// constructor that assigns base members. It declares no fields of its own, so every instance
    /// produces the same entries and settings.
    /// </summary>
    class FontSet_Hiragana_Hiragana : FontBase
    {
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            // One reused local holds each new entry just long enough to read its Character back as
            // the dictionary key. Because of this, every Add line is identical and only the
            // constructor line differs from glyph to glyph, which keeps the key and the stored
            // character from being typed twice and drifting apart.
            SpringFontCharacter font_work;
            // The Rectangle arguments are X, Y, width, height. Entries in a row sit side by side
            // with a one-unit gap: this one starts at X 1 with width 7, so the next starts at 1 +
            // 7 + 1 = 9. 'ぁ' has width 11, so 'あ' starts at 9 + 11 + 1 = 21. Every entry shares
            // height 18 and the same three trailing floats. Those floats are interpreted by
            // SpringFontCharacter, so changing them for the whole set means editing all 191
            // constructor lines.
            font_work = new SpringFontCharacter('぀', new Rectangle(1, 1, 7, 18), 0.44f, 0.0f, -0.55f);
            // The key order follows the constructor order above. Inserting a new glyph between two
            // existing lines also means shifting the X of every later rectangle in that row by the
            // new width plus one.
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぁ', new Rectangle(9, 1, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('あ', new Rectangle(21, 1, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぃ', new Rectangle(38, 1, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('い', new Rectangle(50, 1, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぅ', new Rectangle(67, 1, 10, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('う', new Rectangle(78, 1, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぇ', new Rectangle(90, 1, 10, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('え', new Rectangle(101, 1, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぉ', new Rectangle(116, 1, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('お', new Rectangle(129, 1, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Widths vary per glyph, from 5 to 17 across the set, so X positions cannot be
            // computed from an index. They are only reachable by summing the widths of the earlier
            // entries in the same row plus one gap each. Here: 129 + 16 + 1 = 146.
            font_work = new SpringFontCharacter('か', new Rectangle(146, 1, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('が', new Rectangle(164, 1, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('き', new Rectangle(181, 1, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぎ', new Rectangle(196, 1, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // 'く' closes the first row, ending at X 213 + 10 - 1 = 222. The next glyph would start
            // at 224, but a new row begins instead.
            font_work = new SpringFontCharacter('く', new Rectangle(213, 1, 10, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // A new row starts here. X resets to 1, and Y moves from 1 to 20, which is the
            // previous Y plus the 18-unit height plus a one-unit gap. The same 19-unit step gives
            // every later row start: 39, 58, 77, 96, 115, 134, 153, 172, 191 and 210.
            font_work = new SpringFontCharacter('ぐ', new Rectangle(1, 20, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('け', new Rectangle(16, 20, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('げ', new Rectangle(33, 20, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('こ', new Rectangle(51, 20, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ご', new Rectangle(64, 20, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('さ', new Rectangle(81, 20, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ざ', new Rectangle(96, 20, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // The row continues the one-gap rule across voiced pairs: 'ざ' ends at 96 + 17 - 1 =
            // 112, so 'し' starts at 114. Base and voiced forms get separate rectangles of their
            // own widths, here 11 and then 12.
            font_work = new SpringFontCharacter('し', new Rectangle(114, 20, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('じ', new Rectangle(126, 20, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('す', new Rectangle(139, 20, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ず', new Rectangle(157, 20, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('せ', new Rectangle(175, 20, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぜ', new Rectangle(192, 20, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('そ', new Rectangle(210, 20, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぞ', new Rectangle(227, 20, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('た', new Rectangle(245, 20, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Third row, Y 39 = 20 + 19. The row before ended with 'た' at X 245 + 16 - 1 = 260, so
            // rows do not all end at the same X.
            font_work = new SpringFontCharacter('だ', new Rectangle(1, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ち', new Rectangle(18, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぢ', new Rectangle(35, 39, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // The small form 'っ' is narrower than 'つ' that follows it: 11 against 14. Its
            // rectangle is its own entry, not derived from the full-size glyph.
            font_work = new SpringFontCharacter('っ', new Rectangle(53, 39, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('つ', new Rectangle(65, 39, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('づ', new Rectangle(80, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('て', new Rectangle(97, 39, 15, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('で', new Rectangle(113, 39, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('と', new Rectangle(131, 39, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ど', new Rectangle(143, 39, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('な', new Rectangle(158, 39, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('に', new Rectangle(176, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぬ', new Rectangle(193, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ね', new Rectangle(210, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('の', new Rectangle(227, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('は', new Rectangle(244, 39, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Fourth row, Y 58 = 39 + 19. The previous row ended with 'は' at X 244 + 16 - 1 = 259.
            font_work = new SpringFontCharacter('ば', new Rectangle(1, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぱ', new Rectangle(19, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ひ', new Rectangle(37, 58, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('び', new Rectangle(54, 58, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぴ', new Rectangle(71, 58, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ふ', new Rectangle(88, 58, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぶ', new Rectangle(105, 58, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぷ', new Rectangle(122, 58, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('へ', new Rectangle(139, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('べ', new Rectangle(157, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぺ', new Rectangle(175, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ほ', new Rectangle(193, 58, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぼ', new Rectangle(210, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ぽ', new Rectangle(228, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ま', new Rectangle(246, 58, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // 'み' ends at X 261 + 17 - 1 = 277, the rightmost column reached by any rectangle in
            // the set. The next widest row ends are 'タ' at 269 and 'ミ' at 266.
            font_work = new SpringFontCharacter('み', new Rectangle(261, 58, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Fifth row, Y 77 = 58 + 19. It runs through 'わ', which ends at X 213 + 16 - 1 = 228.
            font_work = new SpringFontCharacter('む', new Rectangle(1, 77, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('め', new Rectangle(18, 77, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('も', new Rectangle(35, 77, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // The small kana in this row ('ゃ', 'ゅ', 'ょ') are 11, 12 and 10 wide. Their full-size
            // partners are 16, 16 and 13.
            font_work = new SpringFontCharacter('ゃ', new Rectangle(50, 77, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('や', new Rectangle(62, 77, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゅ', new Rectangle(79, 77, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゆ', new Rectangle(92, 77, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ょ', new Rectangle(109, 77, 10, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('よ', new Rectangle(120, 77, 13, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ら', new Rectangle(134, 77, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('り', new Rectangle(147, 77, 10, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('る', new Rectangle(158, 77, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('れ', new Rectangle(171, 77, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ろ', new Rectangle(188, 77, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゎ', new Rectangle(201, 77, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('わ', new Rectangle(213, 77, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Sixth row, Y 96 = 77 + 19. It holds the remaining hiragana-block entries through
            // 'ゟ'.
            font_work = new SpringFontCharacter('ゐ', new Rectangle(1, 96, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゑ', new Rectangle(18, 96, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('を', new Rectangle(35, 96, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ん', new Rectangle(50, 96, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゔ', new Rectangle(67, 96, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゕ', new Rectangle(82, 96, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゖ', new Rectangle(95, 96, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('゗', new Rectangle(108, 96, 7, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('゘', new Rectangle(116, 96, 7, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // These two entries are 13 wide, while the two that follow them ('゛' and '゜') are 8
            // wide. Each character keeps its own rectangle even where the glyphs are related.
            font_work = new SpringFontCharacter('゙', new Rectangle(124, 96, 13, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('゚', new Rectangle(138, 96, 13, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('゛', new Rectangle(152, 96, 8, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('゜', new Rectangle(161, 96, 8, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゝ', new Rectangle(170, 96, 8, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゞ', new Rectangle(179, 96, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // 'ゟ' is the last entry in the rows at Y 1 to 96. It ends at X 191 + 12 - 1 = 202, and
            // the next entry starts a fresh row even though the row has room left.
            font_work = new SpringFontCharacter('ゟ', new Rectangle(191, 96, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // The remaining 95 entries, '゠' through 'ヾ', occupy their own six rows at Y 115, 134,
            // 153, 172, 191 and 210. The first 96 entries used the six rows from Y 1 to 96. 96 +
            // 95 = 191 entries in all.
            font_work = new SpringFontCharacter('゠', new Rectangle(1, 115, 9, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ァ', new Rectangle(11, 115, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ア', new Rectangle(23, 115, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ィ', new Rectangle(40, 115, 10, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('イ', new Rectangle(51, 115, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゥ', new Rectangle(66, 115, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ウ', new Rectangle(78, 115, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ェ', new Rectangle(93, 115, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // 'エ' at 105 + 17 = 122 leaves room for 'ォ' to start at 123. The one-unit gap holds in
            // the katakana rows exactly as in the hiragana rows.
            font_work = new SpringFontCharacter('エ', new Rectangle(105, 115, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ォ', new Rectangle(123, 115, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('オ', new Rectangle(135, 115, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('カ', new Rectangle(152, 115, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ガ', new Rectangle(169, 115, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('キ', new Rectangle(187, 115, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ギ', new Rectangle(204, 115, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ク', new Rectangle(222, 115, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Row at Y 134 = 115 + 19. The previous row ended with 'ク' at X 222 + 12 - 1 = 233.
            font_work = new SpringFontCharacter('グ', new Rectangle(1, 134, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ケ', new Rectangle(18, 134, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゲ', new Rectangle(35, 134, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('コ', new Rectangle(53, 134, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゴ', new Rectangle(68, 134, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('サ', new Rectangle(85, 134, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ザ', new Rectangle(102, 134, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('シ', new Rectangle(120, 134, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ジ', new Rectangle(137, 134, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ス', new Rectangle(154, 134, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ズ', new Rectangle(171, 134, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('セ', new Rectangle(189, 134, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゼ', new Rectangle(207, 134, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ソ', new Rectangle(225, 134, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ゾ', new Rectangle(240, 134, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // 'タ' ends at X 258 + 12 - 1 = 269, the widest extent of any katakana row.
            font_work = new SpringFontCharacter('タ', new Rectangle(258, 134, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Row at Y 153 = 134 + 19, starting again at X 1.
            font_work = new SpringFontCharacter('ダ', new Rectangle(1, 153, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('チ', new Rectangle(18, 153, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヂ', new Rectangle(36, 153, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ッ', new Rectangle(54, 153, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ツ', new Rectangle(66, 153, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヅ', new Rectangle(81, 153, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('テ', new Rectangle(99, 153, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('デ', new Rectangle(116, 153, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ト', new Rectangle(134, 153, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ド', new Rectangle(146, 153, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ナ', new Rectangle(159, 153, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ニ', new Rectangle(176, 153, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヌ', new Rectangle(193, 153, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ネ', new Rectangle(208, 153, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ノ', new Rectangle(226, 153, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ハ', new Rectangle(238, 153, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Row at Y 172 = 153 + 19. The previous row ended with 'ハ' at X 238 + 16 - 1 = 253.
            font_work = new SpringFontCharacter('バ', new Rectangle(1, 172, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('パ', new Rectangle(18, 172, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヒ', new Rectangle(35, 172, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ビ', new Rectangle(48, 172, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ピ', new Rectangle(63, 172, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('フ', new Rectangle(80, 172, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ブ', new Rectangle(95, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('プ', new Rectangle(113, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヘ', new Rectangle(131, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ベ', new Rectangle(149, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ペ', new Rectangle(167, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ホ', new Rectangle(185, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ボ', new Rectangle(203, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ポ', new Rectangle(221, 172, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('マ', new Rectangle(239, 172, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ミ', new Rectangle(256, 172, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Row at Y 191 = 172 + 19. 'ム' is 15 wide, so 'メ' starts at 1 + 15 + 1 = 17.
            font_work = new SpringFontCharacter('ム', new Rectangle(1, 191, 15, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('メ', new Rectangle(17, 191, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('モ', new Rectangle(34, 191, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ャ', new Rectangle(52, 191, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヤ', new Rectangle(64, 191, 15, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ュ', new Rectangle(80, 191, 13, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ユ', new Rectangle(94, 191, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ョ', new Rectangle(112, 191, 10, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヨ', new Rectangle(123, 191, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ラ', new Rectangle(136, 191, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('リ', new Rectangle(151, 191, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ル', new Rectangle(163, 191, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('レ', new Rectangle(180, 191, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ロ', new Rectangle(193, 191, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヮ', new Rectangle(208, 191, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ワ', new Rectangle(220, 191, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // Last row, Y 210 = 191 + 19. It ends with 'ヾ' at X 204 + 12 - 1 = 215, and all
            // rectangles in the set stay within Y 1 to 227, since 210 + 18 - 1 = 227.
            font_work = new SpringFontCharacter('ヰ', new Rectangle(1, 210, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヱ', new Rectangle(18, 210, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヲ', new Rectangle(35, 210, 12, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ン', new Rectangle(48, 210, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヴ', new Rectangle(63, 210, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヵ', new Rectangle(80, 210, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヶ', new Rectangle(92, 210, 11, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヷ', new Rectangle(104, 210, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヸ', new Rectangle(122, 210, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヹ', new Rectangle(140, 210, 17, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヺ', new Rectangle(158, 210, 16, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // '・' is 5 wide, the narrowest rectangle in the set. The next entry starts at 175 + 5
            // + 1 = 181.
            font_work = new SpringFontCharacter('・', new Rectangle(175, 210, 5, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ー', new Rectangle(181, 210, 14, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            font_work = new SpringFontCharacter('ヽ', new Rectangle(196, 210, 7, 18), 0.44f, 0.0f, -0.55f);
            FontDictionary.Add(font_work.Character, font_work);
            // 'ヾ' is the final key, and its code point equals the endIndex the constructor sets.
            // Appending entries after it would take the list past that bound unless endIndex is
            // raised to match.
            font_work = new SpringFontCharacter('ヾ', new Rectangle(204, 210, 12, 18), 0.44f, 0.0f, -0.55f);
			FontDictionary.Add(font_work.Character, font_work);
		}

		/// <summary>
		/// Chains to FontBase's parameterless constructor first, then assigns base members. Any
		/// value the base constructor gives these members is replaced by the ones below.
		/// </summary>
		public FontSet_Hiragana_Hiragana() : base() 
		{
			// A single CharSet value covers the whole set, including the katakana entries that
			// CreateFontSet adds after 'ゟ'.
			CharacterSet = CharSet.Hiragana;
			// Stored on the base as a relative name with a forward slash and no file extension.
			// This class does not read it back itself.
			TextureFileName = "Fonts/hiragana";
			startIndex = 12352; endIndex = 12542;
		}
	}
}
