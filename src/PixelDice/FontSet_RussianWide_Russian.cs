/*
 * Fills a caller-supplied dictionary with bitmap glyph entries, one per character. CreateFontSet
 * calls AddCharacter once for each character, passing that glyph's left edge, top edge and width
 * in pixels. AddCharacter wraps those values in a SpringFontCharacter with an 11-pixel-tall
 * rectangle and stores it under its character. The table runs from the U+0080 block through
 * Latin-1 and Latin Extended-A, into Latin Extended-B, and then through the Cyrillic and Cyrillic
 * Supplement blocks, in rows 15 pixels apart. The constructor sets the base-class character-set
 * tag, texture path and index range that go with the table. The class keeps no glyph state of its
 * own, so a second CreateFontSet call on the same dictionary throws at the first repeated key.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;

namespace PixelDice
{
    /// <summary>
    /// A FontBase subclass made of one data table plus one helper. It holds no fields of its own:
    /// glyph data goes into the dictionary argument, and configuration goes into the inherited
    /// CharacterSet, TextureFileName, startIndex and endIndex members. Changing a glyph means
    /// editing its x, y and width triple in CreateFontSet. Changing the image means changing
    /// TextureFileName and checking that every triple still matches a cell in that image.
    /// </summary>
    internal class FontSet_RussianWide_Russian : FontBase
    {
        /// <summary>
        /// Registers the whole table in one pass by calling AddCharacter for each glyph, and
        /// returns nothing. The dictionary is changed in place. If one call throws, for example on
        /// a key already present from an earlier call or another font set, the entries added before
        /// it stay in the dictionary and those after it are never added. A null dictionary fails at
        /// the first AddCharacter call, when Add is invoked on it.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            // Each row below shares one y value, and successive rows step y by 15: 4, 19, 34, and
            // so on up to 319. With every cell 11 pixels tall, the row at y=4 covers pixels 4
            // through 14, which leaves a 4-pixel vertical gap before the row at y=19. Most keys in
            // this first row are C1 control code points, written as escapes because they have no
            // printable form in source text.
            AddCharacter(FontDictionary, '\u0080', 4, 4, 3);
            AddCharacter(FontDictionary, '\u0081', 11, 4, 3);
            AddCharacter(FontDictionary, '\u0082', 18, 4, 3);
            AddCharacter(FontDictionary, '\u0083', 25, 4, 4);
            AddCharacter(FontDictionary, '\u0084', 33, 4, 3);
            AddCharacter(FontDictionary, '\uE085', 40, 4, 3);
            AddCharacter(FontDictionary, '\u0086', 47, 4, 4);
            AddCharacter(FontDictionary, '\u0087', 55, 4, 4);
            AddCharacter(FontDictionary, '\u0088', 63, 4, 4);
            // Widths differ per glyph, so each x has to be taken from the sheet, not from a fixed
            // pitch. Here the 9-pixel cell at x=71 covers columns 71 through 79, and the next
            // glyph starts at 84. That leaves the same 4 blank columns seen between most
            // neighbours in this table.
            AddCharacter(FontDictionary, '\u0089', 71, 4, 9);
            AddCharacter(FontDictionary, '\u008A', 84, 4, 5);
            AddCharacter(FontDictionary, '\u008B', 93, 4, 4);
            AddCharacter(FontDictionary, '\u008C', 101, 4, 7);
            AddCharacter(FontDictionary, '\u008D', 112, 4, 3);
            AddCharacter(FontDictionary, '\u008E', 119, 4, 3);
            AddCharacter(FontDictionary, '\u008F', 126, 4, 3);
            AddCharacter(FontDictionary, '\u0090', 133, 4, 3);
            AddCharacter(FontDictionary, '\u0091', 140, 4, 2);
            AddCharacter(FontDictionary, '\u0092', 146, 4, 2);
            AddCharacter(FontDictionary, '\u0093', 152, 4, 4);
            AddCharacter(FontDictionary, '\u0094', 160, 4, 4);
            AddCharacter(FontDictionary, '\u0095', 168, 4, 3);
            AddCharacter(FontDictionary, '\u0096', 175, 4, 4);
            AddCharacter(FontDictionary, '\u0097', 183, 4, 9);
            AddCharacter(FontDictionary, '\u0098', 196, 4, 5);
            AddCharacter(FontDictionary, '\u0099', 205, 4, 10);
            AddCharacter(FontDictionary, '\u009A', 219, 4, 5);
            AddCharacter(FontDictionary, '\u009B', 228, 4, 4);
            AddCharacter(FontDictionary, '\u009C', 236, 4, 8);
            AddCharacter(FontDictionary, '\u009D', 248, 4, 3);
            AddCharacter(FontDictionary, '\u009E', 255, 4, 3);
            // Last cell of the first row: x=262 with width 6 covers columns 262 through 267.
            AddCharacter(FontDictionary, '\u009F', 262, 4, 6);

            // This row starts at x=57, not at the left margin of 4 that the other rows use. Its x
            // values are therefore measured from that point on the sheet. From here on the keys
            // are written as literal characters, except the soft hyphen below.
            AddCharacter(FontDictionary, '¦', 57, 19, 2);
            AddCharacter(FontDictionary, '§', 63, 19, 5);
            AddCharacter(FontDictionary, '¨', 72, 19, 4);
            AddCharacter(FontDictionary, '©', 80, 19, 8);
            AddCharacter(FontDictionary, 'ª', 92, 19, 5);
            AddCharacter(FontDictionary, '«', 101, 19, 7);
            AddCharacter(FontDictionary, '¬', 112, 19, 6);
            // U+00AD is the soft hyphen, written as an escape because it is normally invisible in
            // source text. It still gets its own 3-pixel cell, so the renderer can draw it like
            // any other glyph.
            AddCharacter(FontDictionary, '\u00AD', 122, 19, 3);
            AddCharacter(FontDictionary, '®', 129, 19, 8);
            AddCharacter(FontDictionary, '¯', 141, 19, 7);
            AddCharacter(FontDictionary, '°', 152, 19, 4);
            AddCharacter(FontDictionary, '±', 160, 19, 4);
            AddCharacter(FontDictionary, '²', 168, 19, 4);
            AddCharacter(FontDictionary, '³', 176, 19, 4);
            AddCharacter(FontDictionary, '´', 184, 19, 2);
            AddCharacter(FontDictionary, 'µ', 190, 19, 5);
            AddCharacter(FontDictionary, '¶', 199, 19, 7);
            AddCharacter(FontDictionary, '·', 210, 19, 2);
            AddCharacter(FontDictionary, '¸', 216, 19, 3);
            AddCharacter(FontDictionary, '¹', 223, 19, 4);
            AddCharacter(FontDictionary, 'º', 231, 19, 4);
            AddCharacter(FontDictionary, '»', 239, 19, 7);
            // The three fraction glyphs are among the widest in this row, at 9, 9 and 10 pixels.
            // The x steps after them grow to match: 250+9+4=263 and 263+9+4=276.
            AddCharacter(FontDictionary, '¼', 250, 19, 9);
            AddCharacter(FontDictionary, '½', 263, 19, 9);
            AddCharacter(FontDictionary, '¾', 276, 19, 10);
            AddCharacter(FontDictionary, '¿', 290, 19, 5);

            // The Latin-1 capitals start a new row at y=34 and go back to the left margin of x=4.
            // The first six cells are each 5 wide at a 9-pixel pitch: 4, 13, 22, 31, 40, 49.
            AddCharacter(FontDictionary, 'À', 4, 34, 5);
            AddCharacter(FontDictionary, 'Á', 13, 34, 5);
            AddCharacter(FontDictionary, 'Â', 22, 34, 5);
            AddCharacter(FontDictionary, 'Ã', 31, 34, 5);
            AddCharacter(FontDictionary, 'Ä', 40, 34, 5);
            AddCharacter(FontDictionary, 'Å', 49, 34, 5);
            AddCharacter(FontDictionary, 'Æ', 58, 34, 7);
            AddCharacter(FontDictionary, 'Ç', 69, 34, 5);
            AddCharacter(FontDictionary, 'È', 78, 34, 4);
            AddCharacter(FontDictionary, 'É', 86, 34, 4);
            AddCharacter(FontDictionary, 'Ê', 94, 34, 4);
            AddCharacter(FontDictionary, 'Ë', 102, 34, 4);
            // The gap before this glyph is 5 columns rather than the usual 4, because 102+4=106
            // while this entry starts at 111. This is one reason x values cannot be regenerated by
            // summing widths plus a constant.
            AddCharacter(FontDictionary, 'Ì', 111, 34, 3);
            AddCharacter(FontDictionary, 'Í', 118, 34, 4);
            AddCharacter(FontDictionary, 'Î', 126, 34, 4);
            AddCharacter(FontDictionary, 'Ï', 134, 34, 4);
            AddCharacter(FontDictionary, 'Ð', 142, 34, 6);
            AddCharacter(FontDictionary, 'Ñ', 152, 34, 5);
            AddCharacter(FontDictionary, 'Ò', 161, 34, 5);
            AddCharacter(FontDictionary, 'Ó', 170, 34, 5);
            AddCharacter(FontDictionary, 'Ô', 179, 34, 5);
            AddCharacter(FontDictionary, 'Õ', 188, 34, 5);
            AddCharacter(FontDictionary, 'Ö', 197, 34, 5);
            AddCharacter(FontDictionary, '×', 206, 34, 4);
            AddCharacter(FontDictionary, 'Ø', 214, 34, 7);
            AddCharacter(FontDictionary, 'Ù', 225, 34, 5);
            AddCharacter(FontDictionary, 'Ú', 234, 34, 5);
            AddCharacter(FontDictionary, 'Û', 243, 34, 5);
            AddCharacter(FontDictionary, 'Ü', 252, 34, 5);
            AddCharacter(FontDictionary, 'Ý', 261, 34, 6);
            AddCharacter(FontDictionary, 'Þ', 271, 34, 6);
            AddCharacter(FontDictionary, 'ß', 281, 34, 6);

            // The lowercase Latin-1 row at y=49 repeats the x values of the capitals for its first
            // six glyphs. The two rows then diverge at the ligature, which is 8 wide here against
            // 7 for the capital, so every later x in this row sits one or more columns to the
            // right of its capital counterpart.
            AddCharacter(FontDictionary, 'à', 4, 49, 5);
            AddCharacter(FontDictionary, 'á', 13, 49, 5);
            AddCharacter(FontDictionary, 'â', 22, 49, 5);
            AddCharacter(FontDictionary, 'ã', 31, 49, 5);
            AddCharacter(FontDictionary, 'ä', 40, 49, 5);
            AddCharacter(FontDictionary, 'å', 49, 49, 5);
            AddCharacter(FontDictionary, 'æ', 58, 49, 8);
            AddCharacter(FontDictionary, 'ç', 70, 49, 5);
            AddCharacter(FontDictionary, 'è', 79, 49, 5);
            AddCharacter(FontDictionary, 'é', 88, 49, 5);
            AddCharacter(FontDictionary, 'ê', 97, 49, 5);
            AddCharacter(FontDictionary, 'ë', 106, 49, 5);
            AddCharacter(FontDictionary, 'ì', 115, 49, 3);
            AddCharacter(FontDictionary, 'í', 122, 49, 4);
            AddCharacter(FontDictionary, 'î', 130, 49, 4);
            AddCharacter(FontDictionary, 'ï', 138, 49, 4);
            AddCharacter(FontDictionary, 'ð', 146, 49, 6);
            AddCharacter(FontDictionary, 'ñ', 156, 49, 5);
            AddCharacter(FontDictionary, 'ò', 165, 49, 5);
            AddCharacter(FontDictionary, 'ó', 174, 49, 5);
            AddCharacter(FontDictionary, 'ô', 183, 49, 5);
            AddCharacter(FontDictionary, 'õ', 192, 49, 5);
            AddCharacter(FontDictionary, 'ö', 201, 49, 5);
            AddCharacter(FontDictionary, '÷', 210, 49, 6);
            AddCharacter(FontDictionary, 'ø', 220, 49, 7);
            AddCharacter(FontDictionary, 'ù', 231, 49, 5);
            AddCharacter(FontDictionary, 'ú', 240, 49, 5);
            AddCharacter(FontDictionary, 'û', 249, 49, 5);
            AddCharacter(FontDictionary, 'ü', 258, 49, 5);
            AddCharacter(FontDictionary, 'ý', 267, 49, 5);
            AddCharacter(FontDictionary, 'þ', 276, 49, 5);
            AddCharacter(FontDictionary, 'ÿ', 285, 49, 5);

            // Latin Extended-A begins at y=64, with capitals and lowercase alternating in
            // code-point order. Each row holds 32 consecutive code points, here U+0100 through
            // U+011F.
            AddCharacter(FontDictionary, 'Ā', 4, 64, 5);
            AddCharacter(FontDictionary, 'ā', 13, 64, 5);
            AddCharacter(FontDictionary, 'Ă', 22, 64, 5);
            AddCharacter(FontDictionary, 'ă', 31, 64, 5);
            AddCharacter(FontDictionary, 'Ą', 40, 64, 5);
            AddCharacter(FontDictionary, 'ą', 49, 64, 5);
            AddCharacter(FontDictionary, 'Ć', 58, 64, 4);
            AddCharacter(FontDictionary, 'ć', 66, 64, 4);
            AddCharacter(FontDictionary, 'Ĉ', 74, 64, 4);
            AddCharacter(FontDictionary, 'ĉ', 82, 64, 4);
            AddCharacter(FontDictionary, 'Ċ', 90, 64, 4);
            AddCharacter(FontDictionary, 'ċ', 98, 64, 4);
            AddCharacter(FontDictionary, 'Č', 106, 64, 4);
            AddCharacter(FontDictionary, 'č', 114, 64, 4);
            AddCharacter(FontDictionary, 'Ď', 122, 64, 5);
            AddCharacter(FontDictionary, 'ď', 131, 64, 7);
            AddCharacter(FontDictionary, 'Đ', 142, 64, 6);
            AddCharacter(FontDictionary, 'đ', 152, 64, 6);
            AddCharacter(FontDictionary, 'Ē', 162, 64, 4);
            AddCharacter(FontDictionary, 'ē', 170, 64, 5);
            AddCharacter(FontDictionary, 'Ĕ', 179, 64, 5);
            AddCharacter(FontDictionary, 'ĕ', 188, 64, 5);
            AddCharacter(FontDictionary, 'Ė', 197, 64, 4);
            AddCharacter(FontDictionary, 'ė', 205, 64, 5);
            AddCharacter(FontDictionary, 'Ę', 214, 64, 5);
            AddCharacter(FontDictionary, 'ę', 223, 64, 5);
            AddCharacter(FontDictionary, 'Ě', 232, 64, 4);
            // Here the gap shrinks to 3 columns: the previous cell at 232 with width 4 ends at
            // 235, and this one starts at 239. The spacing is not uniform, so neighbouring x
            // values should not be adjusted when a single width changes.
            AddCharacter(FontDictionary, 'ě', 239, 64, 5);
            AddCharacter(FontDictionary, 'Ĝ', 248, 64, 5);
            AddCharacter(FontDictionary, 'ĝ', 257, 64, 5);
            AddCharacter(FontDictionary, 'Ğ', 266, 64, 5);
            AddCharacter(FontDictionary, 'ğ', 275, 64, 5);

            // The second Latin Extended-A row, at y=79, covers U+0120 through U+013F. The dotted
            // and dotless i glyphs further along are only 2 pixels wide.
            AddCharacter(FontDictionary, 'Ġ', 4, 79, 5);
            AddCharacter(FontDictionary, 'ġ', 13, 79, 5);
            AddCharacter(FontDictionary, 'Ģ', 22, 79, 5);
            AddCharacter(FontDictionary, 'ģ', 31, 79, 5);
            AddCharacter(FontDictionary, 'Ĥ', 40, 79, 5);
            AddCharacter(FontDictionary, 'ĥ', 49, 79, 5);
            AddCharacter(FontDictionary, 'Ħ', 58, 79, 7);
            AddCharacter(FontDictionary, 'ħ', 69, 79, 6);
            AddCharacter(FontDictionary, 'Ĩ', 79, 79, 5);
            AddCharacter(FontDictionary, 'ĩ', 88, 79, 5);
            AddCharacter(FontDictionary, 'Ī', 97, 79, 4);
            AddCharacter(FontDictionary, 'ī', 105, 79, 4);
            AddCharacter(FontDictionary, 'Ĭ', 113, 79, 5);
            AddCharacter(FontDictionary, 'ĭ', 122, 79, 5);
            AddCharacter(FontDictionary, 'Į', 131, 79, 3);
            AddCharacter(FontDictionary, 'į', 138, 79, 3);
            AddCharacter(FontDictionary, 'İ', 145, 79, 2);
            // U+0131, the dotless i, is written as an escape. Its 2-pixel cell at x=151 follows
            // the dotted capital at 145, with a 4-column gap.
            AddCharacter(FontDictionary, '\u0131', 151, 79, 2);
            AddCharacter(FontDictionary, 'Ĳ', 157, 79, 7);
            AddCharacter(FontDictionary, 'ĳ', 168, 79, 4);
            AddCharacter(FontDictionary, 'Ĵ', 176, 79, 4);
            AddCharacter(FontDictionary, 'ĵ', 184, 79, 4);
            AddCharacter(FontDictionary, 'Ķ', 192, 79, 5);
            AddCharacter(FontDictionary, 'ķ', 201, 79, 5);
            AddCharacter(FontDictionary, 'ĸ', 210, 79, 5);
            AddCharacter(FontDictionary, 'Ĺ', 219, 79, 4);
            AddCharacter(FontDictionary, 'ĺ', 227, 79, 3);
            AddCharacter(FontDictionary, 'Ļ', 234, 79, 4);
            AddCharacter(FontDictionary, 'ļ', 242, 79, 3);
            AddCharacter(FontDictionary, 'Ľ', 249, 79, 4);
            AddCharacter(FontDictionary, 'ľ', 257, 79, 3);
            AddCharacter(FontDictionary, 'Ŀ', 264, 79, 4);

            // The third Latin Extended-A row, at y=94, covers U+0140 through U+015F. It ends at
            // x=287 with width 5, so its right edge is column 291.
            AddCharacter(FontDictionary, 'ŀ', 4, 94, 4);
            AddCharacter(FontDictionary, 'Ł', 12, 94, 5);
            AddCharacter(FontDictionary, 'ł', 21, 94, 4);
            AddCharacter(FontDictionary, 'Ń', 29, 94, 5);
            AddCharacter(FontDictionary, 'ń', 38, 94, 5);
            AddCharacter(FontDictionary, 'Ņ', 47, 94, 5);
            AddCharacter(FontDictionary, 'ņ', 56, 94, 5);
            AddCharacter(FontDictionary, 'Ň', 65, 94, 5);
            AddCharacter(FontDictionary, 'ň', 74, 94, 5);
            AddCharacter(FontDictionary, 'ŉ', 83, 94, 7);
            AddCharacter(FontDictionary, 'Ŋ', 94, 94, 6);
            AddCharacter(FontDictionary, 'ŋ', 104, 94, 5);
            AddCharacter(FontDictionary, 'Ō', 113, 94, 5);
            AddCharacter(FontDictionary, 'ō', 122, 94, 5);
            AddCharacter(FontDictionary, 'Ŏ', 131, 94, 5);
            AddCharacter(FontDictionary, 'ŏ', 140, 94, 5);
            AddCharacter(FontDictionary, 'Ő', 149, 94, 5);
            AddCharacter(FontDictionary, 'ő', 158, 94, 5);
            // The two ligatures are 8 pixels wide each, so the pitch after them is 12: 167+8+4=179
            // and 179+8+4=191.
            AddCharacter(FontDictionary, 'Œ', 167, 94, 8);
            AddCharacter(FontDictionary, 'œ', 179, 94, 8);
            AddCharacter(FontDictionary, 'Ŕ', 191, 94, 5);
            AddCharacter(FontDictionary, 'ŕ', 200, 94, 4);
            AddCharacter(FontDictionary, 'Ŗ', 208, 94, 5);
            AddCharacter(FontDictionary, 'ŗ', 217, 94, 4);
            AddCharacter(FontDictionary, 'Ř', 225, 94, 5);
            AddCharacter(FontDictionary, 'ř', 234, 94, 4);
            AddCharacter(FontDictionary, 'Ś', 242, 94, 5);
            AddCharacter(FontDictionary, 'ś', 251, 94, 5);
            AddCharacter(FontDictionary, 'Ŝ', 260, 94, 5);
            AddCharacter(FontDictionary, 'ŝ', 269, 94, 5);
            AddCharacter(FontDictionary, 'Ş', 278, 94, 5);
            AddCharacter(FontDictionary, 'ş', 287, 94, 5);

            // The last Latin Extended-A row, at y=109, covers U+0160 through U+017F and ends with
            // the long s at x=285.
            AddCharacter(FontDictionary, 'Š', 4, 109, 5);
            AddCharacter(FontDictionary, 'š', 13, 109, 5);
            AddCharacter(FontDictionary, 'Ţ', 22, 109, 4);
            AddCharacter(FontDictionary, 'ţ', 30, 109, 5);
            AddCharacter(FontDictionary, 'Ť', 39, 109, 4);
            AddCharacter(FontDictionary, 'ť', 47, 109, 5);
            AddCharacter(FontDictionary, 'Ŧ', 56, 109, 4);
            AddCharacter(FontDictionary, 'ŧ', 64, 109, 5);
            AddCharacter(FontDictionary, 'Ũ', 73, 109, 5);
            AddCharacter(FontDictionary, 'ũ', 82, 109, 5);
            AddCharacter(FontDictionary, 'Ū', 91, 109, 5);
            AddCharacter(FontDictionary, 'ū', 100, 109, 5);
            AddCharacter(FontDictionary, 'Ŭ', 109, 109, 5);
            AddCharacter(FontDictionary, 'ŭ', 118, 109, 5);
            AddCharacter(FontDictionary, 'Ů', 127, 109, 5);
            AddCharacter(FontDictionary, 'ů', 136, 109, 5);
            AddCharacter(FontDictionary, 'Ű', 145, 109, 5);
            AddCharacter(FontDictionary, 'ű', 154, 109, 5);
            AddCharacter(FontDictionary, 'Ų', 163, 109, 5);
            AddCharacter(FontDictionary, 'ų', 172, 109, 5);
            AddCharacter(FontDictionary, 'Ŵ', 181, 109, 6);
            AddCharacter(FontDictionary, 'ŵ', 191, 109, 6);
            AddCharacter(FontDictionary, 'Ŷ', 201, 109, 7);
            AddCharacter(FontDictionary, 'ŷ', 212, 109, 5);
            AddCharacter(FontDictionary, 'Ÿ', 221, 109, 6);
            AddCharacter(FontDictionary, 'Ź', 231, 109, 5);
            AddCharacter(FontDictionary, 'ź', 240, 109, 5);
            AddCharacter(FontDictionary, 'Ż', 249, 109, 5);
            AddCharacter(FontDictionary, 'ż', 258, 109, 5);
            AddCharacter(FontDictionary, 'Ž', 267, 109, 5);
            AddCharacter(FontDictionary, 'ž', 276, 109, 5);
            AddCharacter(FontDictionary, 'ſ', 285, 109, 4);

            // Latin Extended-B starts at y=124. Many glyphs here are 6 or 7 pixels wide, so this
            // row reaches x=296+6=302, further right than the Latin-1 rows.
            AddCharacter(FontDictionary, 'ƀ', 4, 124, 6);
            AddCharacter(FontDictionary, 'Ɓ', 14, 124, 7);
            AddCharacter(FontDictionary, 'Ƃ', 25, 124, 6);
            AddCharacter(FontDictionary, 'ƃ', 35, 124, 5);
            AddCharacter(FontDictionary, 'Ƅ', 44, 124, 7);
            AddCharacter(FontDictionary, 'ƅ', 55, 124, 6);
            AddCharacter(FontDictionary, 'Ɔ', 65, 124, 4);
            AddCharacter(FontDictionary, 'Ƈ', 73, 124, 6);
            AddCharacter(FontDictionary, 'ƈ', 83, 124, 5);
            AddCharacter(FontDictionary, 'Ɖ', 92, 124, 6);
            AddCharacter(FontDictionary, 'Ɗ', 102, 124, 7);
            AddCharacter(FontDictionary, 'Ƌ', 113, 124, 6);
            AddCharacter(FontDictionary, 'ƌ', 123, 124, 5);
            AddCharacter(FontDictionary, 'ƍ', 132, 124, 6);
            AddCharacter(FontDictionary, 'Ǝ', 142, 124, 4);
            AddCharacter(FontDictionary, 'Ə', 150, 124, 6);
            AddCharacter(FontDictionary, 'Ɛ', 160, 124, 5);
            AddCharacter(FontDictionary, 'Ƒ', 169, 124, 5);
            AddCharacter(FontDictionary, 'ƒ', 178, 124, 5);
            AddCharacter(FontDictionary, 'Ɠ', 187, 124, 5);
            AddCharacter(FontDictionary, 'Ɣ', 196, 124, 6);
            AddCharacter(FontDictionary, 'ƕ', 206, 124, 7);
            AddCharacter(FontDictionary, 'Ɩ', 217, 124, 2);
            AddCharacter(FontDictionary, 'Ɨ', 223, 124, 4);
            AddCharacter(FontDictionary, 'Ƙ', 231, 124, 5);
            AddCharacter(FontDictionary, 'ƙ', 240, 124, 5);
            AddCharacter(FontDictionary, 'ƚ', 249, 124, 4);
            AddCharacter(FontDictionary, 'ƛ', 257, 124, 6);
            AddCharacter(FontDictionary, 'Ɯ', 267, 124, 6);
            AddCharacter(FontDictionary, 'Ɲ', 277, 124, 6);
            AddCharacter(FontDictionary, 'ƞ', 287, 124, 5);
            AddCharacter(FontDictionary, 'Ɵ', 296, 124, 6);

            // This row at y=139 holds U+01A0 through U+01BF and reaches x=307+5=312.
            AddCharacter(FontDictionary, 'Ơ', 4, 139, 6);
            AddCharacter(FontDictionary, 'ơ', 14, 139, 6);
            AddCharacter(FontDictionary, 'Ƣ', 24, 139, 7);
            AddCharacter(FontDictionary, 'ƣ', 35, 139, 6);
            AddCharacter(FontDictionary, 'Ƥ', 45, 139, 7);
            AddCharacter(FontDictionary, 'ƥ', 56, 139, 6);
            AddCharacter(FontDictionary, 'Ʀ', 66, 139, 6);
            AddCharacter(FontDictionary, 'Ƨ', 76, 139, 5);
            AddCharacter(FontDictionary, 'ƨ', 85, 139, 5);
            AddCharacter(FontDictionary, 'Ʃ', 94, 139, 5);
            AddCharacter(FontDictionary, 'ƪ', 103, 139, 5);
            AddCharacter(FontDictionary, 'ƫ', 112, 139, 5);
            AddCharacter(FontDictionary, 'Ƭ', 121, 139, 5);
            AddCharacter(FontDictionary, 'ƭ', 130, 139, 4);
            AddCharacter(FontDictionary, 'Ʈ', 138, 139, 4);
            AddCharacter(FontDictionary, 'Ư', 146, 139, 7);
            AddCharacter(FontDictionary, 'ư', 157, 139, 7);
            AddCharacter(FontDictionary, 'Ʊ', 168, 139, 8);
            AddCharacter(FontDictionary, 'Ʋ', 180, 139, 6);
            AddCharacter(FontDictionary, 'Ƴ', 190, 139, 6);
            AddCharacter(FontDictionary, 'ƴ', 200, 139, 5);
            AddCharacter(FontDictionary, 'Ƶ', 209, 139, 7);
            AddCharacter(FontDictionary, 'ƶ', 220, 139, 7);
            AddCharacter(FontDictionary, 'Ʒ', 231, 139, 6);
            AddCharacter(FontDictionary, 'Ƹ', 241, 139, 6);
            AddCharacter(FontDictionary, 'ƹ', 251, 139, 5);
            AddCharacter(FontDictionary, 'ƺ', 260, 139, 5);
            AddCharacter(FontDictionary, 'ƻ', 269, 139, 7);
            AddCharacter(FontDictionary, 'Ƽ', 280, 139, 5);
            AddCharacter(FontDictionary, 'ƽ', 289, 139, 5);
            AddCharacter(FontDictionary, 'ƾ', 298, 139, 5);
            AddCharacter(FontDictionary, 'ƿ', 307, 139, 5);

            // U+01C0 through U+01C3 are written as escapes. They get narrow cells of 2 or 4 pixels
            // at x=4, 10, 18 and 26.
            AddCharacter(FontDictionary, '\u01C0', 4, 154, 2);
            AddCharacter(FontDictionary, '\u01C1', 10, 154, 4);
            AddCharacter(FontDictionary, '\u01C2', 18, 154, 4);
            AddCharacter(FontDictionary, '\u01C3', 26, 154, 2);
            // The digraph glyphs that follow are among the widest in the table, at 9 or 10 pixels.
            // For example, the cell at 32 with width 9 ends at column 40, and the next begins at
            // 45.
            AddCharacter(FontDictionary, 'Ǆ', 32, 154, 9);
            AddCharacter(FontDictionary, 'ǅ', 45, 154, 10);
            AddCharacter(FontDictionary, 'ǆ', 59, 154, 10);
            AddCharacter(FontDictionary, 'Ǉ', 73, 154, 9);
            AddCharacter(FontDictionary, 'ǈ', 86, 154, 6);
            AddCharacter(FontDictionary, 'ǉ', 96, 154, 4);
            AddCharacter(FontDictionary, 'Ǌ', 104, 154, 10);
            AddCharacter(FontDictionary, 'ǋ', 118, 154, 7);
            AddCharacter(FontDictionary, 'ǌ', 129, 154, 7);
            AddCharacter(FontDictionary, 'Ǎ', 140, 154, 5);
            AddCharacter(FontDictionary, 'ǎ', 149, 154, 5);
            AddCharacter(FontDictionary, 'Ǐ', 158, 154, 4);
            AddCharacter(FontDictionary, 'ǐ', 166, 154, 4);
            AddCharacter(FontDictionary, 'Ǒ', 174, 154, 5);
            AddCharacter(FontDictionary, 'ǒ', 183, 154, 5);
            AddCharacter(FontDictionary, 'Ǔ', 192, 154, 5);
            AddCharacter(FontDictionary, 'ǔ', 201, 154, 5);
            AddCharacter(FontDictionary, 'Ǖ', 210, 154, 5);
            AddCharacter(FontDictionary, 'ǖ', 219, 154, 5);
            AddCharacter(FontDictionary, 'Ǘ', 228, 154, 5);
            AddCharacter(FontDictionary, 'ǘ', 237, 154, 5);
            AddCharacter(FontDictionary, 'Ǚ', 246, 154, 5);
            AddCharacter(FontDictionary, 'ǚ', 255, 154, 5);
            AddCharacter(FontDictionary, 'Ǜ', 264, 154, 5);
            AddCharacter(FontDictionary, 'ǜ', 273, 154, 5);
            AddCharacter(FontDictionary, 'ǝ', 282, 154, 5);
            AddCharacter(FontDictionary, 'Ǟ', 291, 154, 5);
            AddCharacter(FontDictionary, 'ǟ', 300, 154, 5);

            // This y=169 row is the last Latin one. It holds U+01E0 through U+01EA and stops at
            // x=102+5=107.
            AddCharacter(FontDictionary, 'Ǡ', 4, 169, 5);
            AddCharacter(FontDictionary, 'ǡ', 13, 169, 5);
            AddCharacter(FontDictionary, 'Ǣ', 22, 169, 8);
            AddCharacter(FontDictionary, 'ǣ', 34, 169, 9);
            AddCharacter(FontDictionary, 'Ǥ', 47, 169, 6);
            AddCharacter(FontDictionary, 'ǥ', 57, 169, 6);
            AddCharacter(FontDictionary, 'Ǧ', 67, 169, 5);
            AddCharacter(FontDictionary, 'ǧ', 76, 169, 5);
            AddCharacter(FontDictionary, 'Ǩ', 85, 169, 5);
            AddCharacter(FontDictionary, 'ǩ', 94, 169, 4);
            AddCharacter(FontDictionary, 'Ǫ', 102, 169, 5);

            // Cyrillic begins at y=184 at the left margin. The rows that follow step by 15 like
            // the Latin ones, so this block occupies y=184 through y=214 for the basic letters.
            AddCharacter(FontDictionary, 'Ѐ', 4, 184, 4);
            AddCharacter(FontDictionary, 'Ё', 12, 184, 4);
            AddCharacter(FontDictionary, 'Ђ', 20, 184, 8);
            AddCharacter(FontDictionary, 'Ѓ', 32, 184, 4);
            AddCharacter(FontDictionary, 'Є', 40, 184, 6);
            AddCharacter(FontDictionary, 'Ѕ', 50, 184, 5);
            AddCharacter(FontDictionary, 'І', 59, 184, 2);
            AddCharacter(FontDictionary, 'Ї', 65, 184, 4);
            AddCharacter(FontDictionary, 'Ј', 73, 184, 4);
            AddCharacter(FontDictionary, 'Љ', 81, 184, 7);
            AddCharacter(FontDictionary, 'Њ', 92, 184, 6);
            AddCharacter(FontDictionary, 'Ћ', 102, 184, 7);
            AddCharacter(FontDictionary, 'Ќ', 113, 184, 5);
            AddCharacter(FontDictionary, 'Ѝ', 122, 184, 5);
            AddCharacter(FontDictionary, 'Ў', 131, 184, 6);
            AddCharacter(FontDictionary, 'Џ', 141, 184, 6);
            // The basic capitals start partway along this row at x=151. For instance, the 5-wide
            // cell here covers columns 151 through 155, and the next capital begins at 160.
            AddCharacter(FontDictionary, 'А', 151, 184, 5);
            AddCharacter(FontDictionary, 'Б', 160, 184, 5);
            AddCharacter(FontDictionary, 'В', 169, 184, 5);
            AddCharacter(FontDictionary, 'Г', 178, 184, 4);
            // An 8-pixel cell is used here and for the next wide capital. The pitch widens to 12
            // (186+8+4=198), the same rule as for narrower glyphs.
            AddCharacter(FontDictionary, 'Д', 186, 184, 8);
            AddCharacter(FontDictionary, 'Е', 198, 184, 4);
            AddCharacter(FontDictionary, 'Ж', 206, 184, 8);
            AddCharacter(FontDictionary, 'З', 218, 184, 5);
            AddCharacter(FontDictionary, 'И', 227, 184, 5);
            AddCharacter(FontDictionary, 'Й', 236, 184, 5);
            AddCharacter(FontDictionary, 'К', 245, 184, 5);
            AddCharacter(FontDictionary, 'Л', 254, 184, 5);
            AddCharacter(FontDictionary, 'М', 263, 184, 6);
            AddCharacter(FontDictionary, 'Н', 273, 184, 5);
            AddCharacter(FontDictionary, 'О', 282, 184, 6);
            AddCharacter(FontDictionary, 'П', 292, 184, 5);

            // The remaining capitals open the y=199 row. From the first glyph here to the last
            // capital, the x values and widths are identical to those of the matching lowercase
            // letters in the y=214 row. A column change on the sheet for one of them therefore
            // usually needs the same change in the other row.
            AddCharacter(FontDictionary, 'Р', 4, 199, 5);
            AddCharacter(FontDictionary, 'С', 13, 199, 4);
            AddCharacter(FontDictionary, 'Т', 21, 199, 4);
            AddCharacter(FontDictionary, 'У', 29, 199, 6);
            AddCharacter(FontDictionary, 'Ф', 39, 199, 6);
            AddCharacter(FontDictionary, 'Х', 49, 199, 5);
            AddCharacter(FontDictionary, 'Ц', 58, 199, 6);
            AddCharacter(FontDictionary, 'Ч', 68, 199, 5);
            AddCharacter(FontDictionary, 'Ш', 77, 199, 8);
            AddCharacter(FontDictionary, 'Щ', 89, 199, 9);
            AddCharacter(FontDictionary, 'Ъ', 102, 199, 7);
            AddCharacter(FontDictionary, 'Ы', 113, 199, 7);
            AddCharacter(FontDictionary, 'Ь', 124, 199, 5);
            AddCharacter(FontDictionary, 'Э', 133, 199, 6);
            AddCharacter(FontDictionary, 'Ю', 143, 199, 8);
            AddCharacter(FontDictionary, 'Я', 155, 199, 5);
            // The basic lowercase letters continue this row after the last capital, at x=164.
            // Their widths mirror the capitals from the row above: 5, 5, 5, 4, 8, and so on.
            AddCharacter(FontDictionary, 'а', 164, 199, 5);
            AddCharacter(FontDictionary, 'б', 173, 199, 5);
            AddCharacter(FontDictionary, 'в', 182, 199, 5);
            AddCharacter(FontDictionary, 'г', 191, 199, 4);
            AddCharacter(FontDictionary, 'д', 199, 199, 8);
            AddCharacter(FontDictionary, 'е', 211, 199, 4);
            AddCharacter(FontDictionary, 'ж', 219, 199, 8);
            AddCharacter(FontDictionary, 'з', 231, 199, 5);
            AddCharacter(FontDictionary, 'и', 240, 199, 5);
            AddCharacter(FontDictionary, 'й', 249, 199, 5);
            AddCharacter(FontDictionary, 'к', 258, 199, 5);
            AddCharacter(FontDictionary, 'л', 267, 199, 5);
            AddCharacter(FontDictionary, 'м', 276, 199, 6);
            AddCharacter(FontDictionary, 'н', 286, 199, 5);
            AddCharacter(FontDictionary, 'о', 295, 199, 6);
            // Rightmost cell of the y=199 row: x=305 with width 5 ends at column 309.
            AddCharacter(FontDictionary, 'п', 305, 199, 5);

            // The y=214 row starts with the rest of the lowercase letters, then the lowercase
            // forms of the U+0400 to U+040F capitals from the y=184 row. Those follow in the same
            // order as the capitals, with matching widths.
            AddCharacter(FontDictionary, 'р', 4, 214, 5);
            AddCharacter(FontDictionary, 'с', 13, 214, 4);
            AddCharacter(FontDictionary, 'т', 21, 214, 4);
            AddCharacter(FontDictionary, 'у', 29, 214, 6);
            AddCharacter(FontDictionary, 'ф', 39, 214, 6);
            AddCharacter(FontDictionary, 'х', 49, 214, 5);
            AddCharacter(FontDictionary, 'ц', 58, 214, 6);
            AddCharacter(FontDictionary, 'ч', 68, 214, 5);
            AddCharacter(FontDictionary, 'ш', 77, 214, 8);
            AddCharacter(FontDictionary, 'щ', 89, 214, 9);
            AddCharacter(FontDictionary, 'ъ', 102, 214, 7);
            AddCharacter(FontDictionary, 'ы', 113, 214, 7);
            AddCharacter(FontDictionary, 'ь', 124, 214, 5);
            AddCharacter(FontDictionary, 'э', 133, 214, 6);
            AddCharacter(FontDictionary, 'ю', 143, 214, 8);
            AddCharacter(FontDictionary, 'я', 155, 214, 5);
            // The lowercase forms of the first capital row start here at x=164. Their widths (4,
            // 4, 8, 4, 6, 5, 2, ...) repeat those of the capitals at y=184, although the x
            // positions differ.
            AddCharacter(FontDictionary, 'ѐ', 164, 214, 4);
            AddCharacter(FontDictionary, 'ё', 172, 214, 4);
            AddCharacter(FontDictionary, 'ђ', 180, 214, 8);
            AddCharacter(FontDictionary, 'ѓ', 192, 214, 4);
            AddCharacter(FontDictionary, 'є', 200, 214, 6);
            AddCharacter(FontDictionary, 'ѕ', 210, 214, 5);
            AddCharacter(FontDictionary, 'і', 219, 214, 2);
            AddCharacter(FontDictionary, 'ї', 225, 214, 4);
            AddCharacter(FontDictionary, 'ј', 233, 214, 4);
            AddCharacter(FontDictionary, 'љ', 241, 214, 7);
            AddCharacter(FontDictionary, 'њ', 252, 214, 6);
            AddCharacter(FontDictionary, 'ћ', 262, 214, 7);
            AddCharacter(FontDictionary, 'ќ', 273, 214, 5);
            AddCharacter(FontDictionary, 'ѝ', 282, 214, 5);
            AddCharacter(FontDictionary, 'ў', 291, 214, 6);
            AddCharacter(FontDictionary, 'џ', 301, 214, 6);

            // The Cyrillic historic letters begin at y=229. This is the longest row in the table,
            // running to x=356+6=362. Any texture narrower than that would cut off its last cells.
            AddCharacter(FontDictionary, 'Ѡ', 4, 229, 10);
            AddCharacter(FontDictionary, 'ѡ', 18, 229, 6);
            AddCharacter(FontDictionary, 'Ѣ', 28, 229, 6);
            AddCharacter(FontDictionary, 'ѣ', 38, 229, 6);
            AddCharacter(FontDictionary, 'Ѥ', 48, 229, 7);
            AddCharacter(FontDictionary, 'ѥ', 59, 229, 7);
            AddCharacter(FontDictionary, 'Ѧ', 70, 229, 6);
            AddCharacter(FontDictionary, 'ѧ', 80, 229, 6);
            AddCharacter(FontDictionary, 'Ѩ', 90, 229, 8);
            AddCharacter(FontDictionary, 'ѩ', 102, 229, 8);
            AddCharacter(FontDictionary, 'Ѫ', 114, 229, 8);
            AddCharacter(FontDictionary, 'ѫ', 126, 229, 8);
            AddCharacter(FontDictionary, 'Ѭ', 138, 229, 10);
            AddCharacter(FontDictionary, 'ѭ', 152, 229, 10);
            AddCharacter(FontDictionary, 'Ѯ', 166, 229, 6);
            AddCharacter(FontDictionary, 'ѯ', 176, 229, 6);
            AddCharacter(FontDictionary, 'Ѱ', 186, 229, 7);
            AddCharacter(FontDictionary, 'ѱ', 197, 229, 7);
            AddCharacter(FontDictionary, 'Ѳ', 208, 229, 6);
            AddCharacter(FontDictionary, 'ѳ', 218, 229, 6);
            AddCharacter(FontDictionary, 'Ѵ', 228, 229, 6);
            AddCharacter(FontDictionary, 'ѵ', 238, 229, 6);
            AddCharacter(FontDictionary, 'Ѷ', 248, 229, 6);
            AddCharacter(FontDictionary, 'ѷ', 258, 229, 6);
            AddCharacter(FontDictionary, 'Ѹ', 268, 229, 9);
            AddCharacter(FontDictionary, 'ѹ', 281, 229, 9);
            AddCharacter(FontDictionary, 'Ѻ', 294, 229, 7);
            AddCharacter(FontDictionary, 'ѻ', 305, 229, 7);
            // The 10-pixel cell at 316 ends at column 325. The next begins at 330, keeping the
            // usual 4-column gap.
            AddCharacter(FontDictionary, 'Ѽ', 316, 229, 10);
            AddCharacter(FontDictionary, 'ѽ', 330, 229, 8);
            AddCharacter(FontDictionary, 'Ѿ', 342, 229, 10);
            AddCharacter(FontDictionary, 'ѿ', 356, 229, 6);

            // The y=244 row covers U+0480 through U+049F. The escaped entries from U+0483 to
            // U+0489 are combining marks, yet each still gets a cell of its own 2 to 5 pixels
            // wide.
            AddCharacter(FontDictionary, 'Ҁ', 4, 244, 6);
            AddCharacter(FontDictionary, 'ҁ', 14, 244, 6);
            AddCharacter(FontDictionary, '҂', 24, 244, 6);
            AddCharacter(FontDictionary, '\u0483', 34, 244, 5);
            AddCharacter(FontDictionary, '\u0484', 43, 244, 5);
            AddCharacter(FontDictionary, '\u0485', 52, 244, 2);
            AddCharacter(FontDictionary, '\u0486', 58, 244, 2);
            AddCharacter(FontDictionary, '\u0487', 64, 244, 4);
            AddCharacter(FontDictionary, '\u0488', 72, 244, 4);
            AddCharacter(FontDictionary, '\u0489', 80, 244, 2);
            AddCharacter(FontDictionary, 'Ҋ', 86, 244, 6);
            AddCharacter(FontDictionary, 'ҋ', 96, 244, 6);
            AddCharacter(FontDictionary, 'Ҍ', 106, 244, 6);
            AddCharacter(FontDictionary, 'ҍ', 116, 244, 6);
            AddCharacter(FontDictionary, 'Ҏ', 126, 244, 5);
            AddCharacter(FontDictionary, 'ҏ', 135, 244, 5);
            AddCharacter(FontDictionary, 'Ґ', 144, 244, 4);
            AddCharacter(FontDictionary, 'ґ', 152, 244, 4);
            AddCharacter(FontDictionary, 'Ғ', 160, 244, 5);
            AddCharacter(FontDictionary, 'ғ', 169, 244, 5);
            AddCharacter(FontDictionary, 'Ҕ', 178, 244, 5);
            AddCharacter(FontDictionary, 'ҕ', 187, 244, 5);
            // These two letters are 9 pixels wide, so the pitch after each is 13: 196+9+4=209 and
            // 209+9+4=222.
            AddCharacter(FontDictionary, 'Җ', 196, 244, 9);
            AddCharacter(FontDictionary, 'җ', 209, 244, 9);
            AddCharacter(FontDictionary, 'Ҙ', 222, 244, 5);
            AddCharacter(FontDictionary, 'ҙ', 231, 244, 5);
            AddCharacter(FontDictionary, 'Қ', 240, 244, 6);
            AddCharacter(FontDictionary, 'қ', 250, 244, 6);
            AddCharacter(FontDictionary, 'Ҝ', 260, 244, 6);
            AddCharacter(FontDictionary, 'ҝ', 270, 244, 6);
            AddCharacter(FontDictionary, 'Ҟ', 280, 244, 6);
            AddCharacter(FontDictionary, 'ҟ', 290, 244, 6);

            // The y=259 row covers U+04A0 through U+04BF and ends at x=319+7=326.
            AddCharacter(FontDictionary, 'Ҡ', 4, 259, 7);
            AddCharacter(FontDictionary, 'ҡ', 15, 259, 7);
            AddCharacter(FontDictionary, 'Ң', 26, 259, 6);
            AddCharacter(FontDictionary, 'ң', 36, 259, 6);
            AddCharacter(FontDictionary, 'Ҥ', 46, 259, 6);
            AddCharacter(FontDictionary, 'ҥ', 56, 259, 6);
            AddCharacter(FontDictionary, 'Ҧ', 66, 259, 8);
            AddCharacter(FontDictionary, 'ҧ', 78, 259, 8);
            AddCharacter(FontDictionary, 'Ҩ', 90, 259, 7);
            AddCharacter(FontDictionary, 'ҩ', 101, 259, 7);
            AddCharacter(FontDictionary, 'Ҫ', 112, 259, 5);
            AddCharacter(FontDictionary, 'ҫ', 121, 259, 5);
            AddCharacter(FontDictionary, 'Ҭ', 130, 259, 4);
            AddCharacter(FontDictionary, 'ҭ', 138, 259, 4);
            AddCharacter(FontDictionary, 'Ү', 146, 259, 6);
            AddCharacter(FontDictionary, 'ү', 156, 259, 6);
            AddCharacter(FontDictionary, 'Ұ', 166, 259, 6);
            AddCharacter(FontDictionary, 'ұ', 176, 259, 6);
            AddCharacter(FontDictionary, 'Ҳ', 186, 259, 6);
            AddCharacter(FontDictionary, 'ҳ', 196, 259, 6);
            AddCharacter(FontDictionary, 'Ҵ', 206, 259, 7);
            AddCharacter(FontDictionary, 'ҵ', 217, 259, 7);
            AddCharacter(FontDictionary, 'Ҷ', 228, 259, 6);
            AddCharacter(FontDictionary, 'ҷ', 238, 259, 6);
            AddCharacter(FontDictionary, 'Ҹ', 248, 259, 6);
            AddCharacter(FontDictionary, 'ҹ', 258, 259, 6);
            AddCharacter(FontDictionary, 'Һ', 268, 259, 5);
            AddCharacter(FontDictionary, 'һ', 277, 259, 5);
            AddCharacter(FontDictionary, 'Ҽ', 286, 259, 7);
            AddCharacter(FontDictionary, 'ҽ', 297, 259, 7);
            AddCharacter(FontDictionary, 'Ҿ', 308, 259, 7);
            AddCharacter(FontDictionary, 'ҿ', 319, 259, 7);

            // U+04C0 is written as an escape and is only 2 pixels wide. The next cell therefore
            // starts at 10, keeping the usual 4-column gap.
            AddCharacter(FontDictionary, '\u04C0', 4, 274, 2);
            AddCharacter(FontDictionary, 'Ӂ', 10, 274, 8);
            AddCharacter(FontDictionary, 'ӂ', 22, 274, 8);
            AddCharacter(FontDictionary, 'Ӄ', 34, 274, 6);
            AddCharacter(FontDictionary, 'ӄ', 44, 274, 6);
            AddCharacter(FontDictionary, 'Ӆ', 54, 274, 7);
            AddCharacter(FontDictionary, 'ӆ', 65, 274, 7);
            AddCharacter(FontDictionary, 'Ӈ', 76, 274, 5);
            AddCharacter(FontDictionary, 'ӈ', 85, 274, 5);
            AddCharacter(FontDictionary, 'Ӊ', 94, 274, 6);
            AddCharacter(FontDictionary, 'ӊ', 104, 274, 6);
            AddCharacter(FontDictionary, 'Ӌ', 114, 274, 5);
            AddCharacter(FontDictionary, 'ӌ', 123, 274, 5);
            AddCharacter(FontDictionary, 'Ӎ', 132, 274, 7);
            AddCharacter(FontDictionary, 'ӎ', 143, 274, 7);
            // U+04CF, likewise escaped, is also 2 pixels wide and sits between the 7-wide cell
            // ending at 149 and the next cell at 160.
            AddCharacter(FontDictionary, '\u04CF', 154, 274, 2);
            AddCharacter(FontDictionary, 'Ӑ', 160, 274, 5);
            AddCharacter(FontDictionary, 'ӑ', 169, 274, 5);
            AddCharacter(FontDictionary, 'Ӓ', 178, 274, 5);
            AddCharacter(FontDictionary, 'ӓ', 187, 274, 5);
            AddCharacter(FontDictionary, 'Ӕ', 196, 274, 8);
            AddCharacter(FontDictionary, 'ӕ', 208, 274, 8);
            AddCharacter(FontDictionary, 'Ӗ', 220, 274, 4);
            AddCharacter(FontDictionary, 'ӗ', 228, 274, 4);
            AddCharacter(FontDictionary, 'Ә', 236, 274, 5);
            AddCharacter(FontDictionary, 'ә', 245, 274, 5);
            AddCharacter(FontDictionary, 'Ӛ', 254, 274, 5);
            AddCharacter(FontDictionary, 'ӛ', 263, 274, 5);
            AddCharacter(FontDictionary, 'Ӝ', 272, 274, 8);
            AddCharacter(FontDictionary, 'ӝ', 284, 274, 8);
            AddCharacter(FontDictionary, 'Ӟ', 296, 274, 5);
            AddCharacter(FontDictionary, 'ӟ', 305, 274, 5);

            // The y=289 row covers U+04E0 through U+04FF, with cells 4 to 6 pixels wide, ending at
            // x=294+6=300.
            AddCharacter(FontDictionary, 'Ӡ', 4, 289, 5);
            AddCharacter(FontDictionary, 'ӡ', 13, 289, 5);
            AddCharacter(FontDictionary, 'Ӣ', 22, 289, 5);
            AddCharacter(FontDictionary, 'ӣ', 31, 289, 5);
            AddCharacter(FontDictionary, 'Ӥ', 40, 289, 5);
            AddCharacter(FontDictionary, 'ӥ', 49, 289, 5);
            AddCharacter(FontDictionary, 'Ӧ', 58, 289, 5);
            AddCharacter(FontDictionary, 'ӧ', 67, 289, 5);
            AddCharacter(FontDictionary, 'Ө', 76, 289, 5);
            AddCharacter(FontDictionary, 'ө', 85, 289, 5);
            AddCharacter(FontDictionary, 'Ӫ', 94, 289, 5);
            AddCharacter(FontDictionary, 'ӫ', 103, 289, 5);
            AddCharacter(FontDictionary, 'Ӭ', 112, 289, 6);
            AddCharacter(FontDictionary, 'ӭ', 122, 289, 6);
            AddCharacter(FontDictionary, 'Ӯ', 132, 289, 6);
            AddCharacter(FontDictionary, 'ӯ', 142, 289, 6);
            AddCharacter(FontDictionary, 'Ӱ', 152, 289, 6);
            AddCharacter(FontDictionary, 'ӱ', 162, 289, 6);
            AddCharacter(FontDictionary, 'Ӳ', 172, 289, 6);
            AddCharacter(FontDictionary, 'ӳ', 182, 289, 6);
            AddCharacter(FontDictionary, 'Ӵ', 192, 289, 5);
            AddCharacter(FontDictionary, 'ӵ', 201, 289, 5);
            AddCharacter(FontDictionary, 'Ӷ', 210, 289, 4);
            AddCharacter(FontDictionary, 'ӷ', 218, 289, 4);
            AddCharacter(FontDictionary, 'Ӹ', 226, 289, 6);
            AddCharacter(FontDictionary, 'ӹ', 236, 289, 6);
            AddCharacter(FontDictionary, 'Ӻ', 246, 289, 5);
            AddCharacter(FontDictionary, 'ӻ', 255, 289, 5);
            AddCharacter(FontDictionary, 'Ӽ', 264, 289, 6);
            AddCharacter(FontDictionary, 'ӽ', 274, 289, 6);
            AddCharacter(FontDictionary, 'Ӿ', 284, 289, 6);
            AddCharacter(FontDictionary, 'ӿ', 294, 289, 6);

            // Cyrillic Supplement begins at y=304 and runs to x=330+6=336. Several of its glyphs
            // are 8 wide.
            AddCharacter(FontDictionary, 'Ԁ', 4, 304, 5);
            AddCharacter(FontDictionary, 'ԁ', 13, 304, 5);
            AddCharacter(FontDictionary, 'Ԃ', 22, 304, 8);
            AddCharacter(FontDictionary, 'ԃ', 34, 304, 8);
            AddCharacter(FontDictionary, 'Ԅ', 46, 304, 8);
            AddCharacter(FontDictionary, 'ԅ', 58, 304, 8);
            AddCharacter(FontDictionary, 'Ԇ', 70, 304, 6);
            AddCharacter(FontDictionary, 'ԇ', 80, 304, 6);
            AddCharacter(FontDictionary, 'Ԉ', 90, 304, 8);
            AddCharacter(FontDictionary, 'ԉ', 102, 304, 8);
            AddCharacter(FontDictionary, 'Ԋ', 114, 304, 8);
            AddCharacter(FontDictionary, 'ԋ', 126, 304, 8);
            AddCharacter(FontDictionary, 'Ԍ', 138, 304, 5);
            AddCharacter(FontDictionary, 'ԍ', 147, 304, 5);
            AddCharacter(FontDictionary, 'Ԏ', 156, 304, 6);
            AddCharacter(FontDictionary, 'ԏ', 166, 304, 6);
            AddCharacter(FontDictionary, 'Ԑ', 176, 304, 5);
            AddCharacter(FontDictionary, 'ԑ', 185, 304, 5);
            AddCharacter(FontDictionary, 'Ԓ', 194, 304, 6);
            AddCharacter(FontDictionary, 'ԓ', 204, 304, 6);
            AddCharacter(FontDictionary, 'Ԕ', 214, 304, 8);
            AddCharacter(FontDictionary, 'ԕ', 226, 304, 8);
            AddCharacter(FontDictionary, 'Ԗ', 238, 304, 7);
            AddCharacter(FontDictionary, 'ԗ', 249, 304, 7);
            AddCharacter(FontDictionary, 'Ԙ', 260, 304, 7);
            AddCharacter(FontDictionary, 'ԙ', 271, 304, 7);
            AddCharacter(FontDictionary, 'Ԛ', 282, 304, 5);
            AddCharacter(FontDictionary, 'ԛ', 291, 304, 5);
            AddCharacter(FontDictionary, 'Ԝ', 300, 304, 6);
            AddCharacter(FontDictionary, 'ԝ', 310, 304, 6);
            AddCharacter(FontDictionary, 'Ԟ', 320, 304, 6);
            AddCharacter(FontDictionary, 'ԟ', 330, 304, 6);

            // The final row at y=319 starts with four 9-pixel glyphs at a 13-pixel pitch: 4, 17,
            // 30, 43.
            AddCharacter(FontDictionary, 'Ԡ', 4, 319, 9);
            AddCharacter(FontDictionary, 'ԡ', 17, 319, 9);
            AddCharacter(FontDictionary, 'Ԣ', 30, 319, 9);
            AddCharacter(FontDictionary, 'ԣ', 43, 319, 9);
            AddCharacter(FontDictionary, 'Ԥ', 56, 319, 6);
            AddCharacter(FontDictionary, 'ԥ', 66, 319, 6);
            // This is the last entry, and its code point U+0526 equals 1318, the endIndex value
            // set in the constructor.
            AddCharacter(FontDictionary, 'Ԧ', 76, 319, 6);
        }

        /// <summary>
        /// Builds one glyph entry and adds it to the dictionary. x and y are the top-left pixel of
        /// the glyph cell, and width is its horizontal extent. The height is fixed at 11, and the
        /// four trailing float arguments are identical for every glyph. A call for a character
        /// already present throws from Dictionary.Add, so each character may appear only once
        /// across everything added to the same dictionary.
        /// </summary>
        private static void AddCharacter(Dictionary<char, SpringFontCharacter> fontDictionary, char character, int x, int y, int width)
        {
            // The Rectangle is XNA's (x, y, width, height). For example, the call with x=151,
            // y=184, width=5 produces a cell covering columns 151 through 155 and rows 184 through
            // 194. The constant values 1f, 0f, -0.5f and 1.9f are passed unchanged to every glyph.
            SpringFontCharacter fontCharacter = new SpringFontCharacter(character, new Rectangle(x, y, width, 11), 1f, 0f, -0.5f, 1.9f);
            // The key is read back from the constructed object's Character property, not from the
            // parameter. Dictionary.Add, unlike the indexer, throws ArgumentException on an
            // existing key instead of overwriting it.
            fontDictionary.Add(fontCharacter.Character, fontCharacter);
        }

        /// <summary>
        /// Sets only inherited configuration and leaves glyph creation to CreateFontSet.
        /// Constructing the object therefore does not touch any dictionary.
        /// </summary>
        public FontSet_RussianWide_Russian()
        {
            // Tags this set with the Russian value of CharSet, which the base class exposes to its
            // callers.
            this.CharacterSet = CharSet.Russian;
            // The asset path of the image whose pixel coordinates the rectangles in CreateFontSet
            // are measured against. Swapping the path means checking that every x, y and width
            // triple still lands on the right cell.
            this.TextureFileName = "Fonts/PixelFontWithRussianWideExcludeEnglish";
            // 128 is U+0080, the code point of the first entry registered in CreateFontSet.
            this.startIndex = 128;
            // 1318 is U+0526, the code point of the last entry registered in CreateFontSet.
            // Together with startIndex it brackets the code points this table covers.
            this.endIndex = 1318;
        }
    }
}
