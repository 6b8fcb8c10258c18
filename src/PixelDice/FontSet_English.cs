/*
 * Registers the hand-placed glyphs of a pixel sprite-sheet font, so that text can be drawn
 * character by character from one texture. The constructor fills in metadata inherited from
 * FontBase: which character set this is, which texture holds the glyphs, and the lowest and
 * highest character codes covered. CreateFontSet then adds one SpringFontCharacter per supported
 * character to a dictionary that the caller supplies, keyed by the character itself. Each entry
 * carries the pixel rectangle where that glyph sits in the texture. The glyphs are laid out in
 * rows 13 pixels apart with a 4-pixel gutter, so each rectangle's position follows from the one
 * before it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    /// <summary>
    /// Concrete font description for the English set. It declares no fields of its own; everything
    /// it sets goes into base-class members, and all glyph data lives as literals inside
    /// CreateFontSet.
    /// </summary>
    class FontSet_English:FontBase
    {
        /// <summary>
        /// The FontBase constructor runs before this body, so the assignments below replace any
        /// defaults it may set rather than being replaced by them.
        /// </summary>
        public FontSet_English() : base()
        {
            // Marks which character set this instance describes. The value is fixed for this
            // subclass, and no constructor parameter can change it.
            this.CharacterSet = CharSet.English;

            // Relative asset path with no file extension. Every rectangle in CreateFontSet is
            // measured in pixels of this image, so moving glyphs in the image means editing those
            // coordinates to match.
            this.TextureFileName = @"Fonts/RevisedPixelFont_SpringFont";


            // 32 is the code of the space character, which is the first entry CreateFontSet adds.
            this.startIndex = 32;     //the unicode start and end index of this font set.
            // 165 (0xA5) is the yen sign, the last entry added. The span 32 to 165 is wider than
            // the set of entries: codes 32 to 127 and 160 to 165 get glyphs, but nothing here adds
            // keys for 128 to 159, so lookups for those codes find no entry.
            this.endIndex = 165;

        }

        /// <summary>
        /// Adds 102 entries: the 96 codes from 32 to 127 plus six from 160 to 165. Dictionary.Add
        /// throws ArgumentException when a key is already present, so the dictionary passed in must
        /// not hold any of these characters; calling this twice on the same dictionary fails on the
        /// first entry, the space. Nothing is cleared or returned, because the caller's dictionary
        /// is filled in place. A null argument throws on the first Add, before any entry is stored.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
        {
            
            // ' ' = SPACE
            SpringFontCharacter temp = new SpringFontCharacter(' ', new Rectangle(4 , 4, 3, 9), 1.0f, 0, 0f, 0.0f);
                // Every entry passes a Rectangle(x, y, width, height) in texture pixels, followed
                // by the same four trailing values. Glyphs therefore differ only in where they sit
                // and how wide they are, and every one is 9 pixels tall. The space gets a real
                // 3-pixel cell at (4, 4) rather than being left out.
                FontDictionary.Add(temp.Character, temp);


            // '!' = shift + 1
            temp = new SpringFontCharacter('!', new Rectangle(11 , 4, 2, 9), 1.0f, 0, 0f, 0.0f);
                // Each glyph's x is the previous glyph's x plus its width plus a 4-pixel gutter.
                // For example, the space starts at 4 and is 3 wide, so '!' starts at 4 + 3 + 4 =
                // 11; '!' is 2 wide, which puts the double quote at 17.
                FontDictionary.Add(temp.Character, temp);


            // '"' = shift + 2
            temp = new SpringFontCharacter('"', new Rectangle(17 , 4, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '#' = shift + 3
            temp = new SpringFontCharacter('#', new Rectangle(25 , 4, 6, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '$' = shift + 4
            temp = new SpringFontCharacter('$', new Rectangle(35 , 4, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '%' = shift + 5
            temp = new SpringFontCharacter('%', new Rectangle(44 , 4, 6, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '&' = shift + 6
            temp = new SpringFontCharacter('&', new Rectangle(54 , 4, 6, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // ''' = SIMPLE_QUOTE
            temp = new SpringFontCharacter('\'', new Rectangle(64 , 4, 2, 9), 1.0f, 0, 0f, 0.0f);
                // The apostrophe, and further down the backslash, must be escaped in C# char
                // literals as '\'' and '\\'. The key stored is still the single character itself.
                FontDictionary.Add(temp.Character, temp);


            // '(' = shift + 9
            temp = new SpringFontCharacter('(', new Rectangle(70 , 4, 3, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // ')' = shift + 0
            temp = new SpringFontCharacter(')', new Rectangle(77 , 4, 3, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '*' = shift + 8
            temp = new SpringFontCharacter('*', new Rectangle(84 , 4, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '+' = shift + EQUALS
            temp = new SpringFontCharacter('+', new Rectangle(92 , 4, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // ',' = COMMA
            temp = new SpringFontCharacter(',', new Rectangle(100 , 4, 3, 9), 1.0f, 0, 0f, 0.0f);
                // The comma is 3 wide, so '-' follows at 100 + 3 + 4 = 107.
                FontDictionary.Add(temp.Character, temp);


            // '-' = MINUS
            temp = new SpringFontCharacter('-', new Rectangle(107 , 4, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '.' = PERIOD
            temp = new SpringFontCharacter('.', new Rectangle(115 , 4, 2, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '/' = SLASH
            temp = new SpringFontCharacter('/', new Rectangle(121 , 4, 6, 9), 1.0f, 0, 0f, 0.0f);
                // '/' closes the first row, covering x 121 to 126. The next row restarts at x 4
                // and moves down to y 17: the previous row's y of 4, plus the 9-pixel glyph
                // height, plus the same 4-pixel gutter. Every later row repeats this step of 13.
                FontDictionary.Add(temp.Character, temp);


            // '0' = NUM_0
            temp = new SpringFontCharacter('0', new Rectangle(4 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                // Digits are 5 wide except '1', which is 3. So '1' sits at 4 + 5 + 4 = 13, and '2'
                // at 13 + 3 + 4 = 20.
                FontDictionary.Add(temp.Character, temp);


            // '1' = NUM_1
            temp = new SpringFontCharacter('1', new Rectangle(13 , 17, 3, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '2' = NUM_2
            temp = new SpringFontCharacter('2', new Rectangle(20 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '3' = NUM_3
            temp = new SpringFontCharacter('3', new Rectangle(29 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '4' = NUM_4
            temp = new SpringFontCharacter('4', new Rectangle(38 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '5' = NUM_5
            temp = new SpringFontCharacter('5', new Rectangle(47 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '6' = NUM_6
            temp = new SpringFontCharacter('6', new Rectangle(56 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '7' = NUM_7
            temp = new SpringFontCharacter('7', new Rectangle(65 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '8' = NUM_8
            temp = new SpringFontCharacter('8', new Rectangle(74 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '9' = NUM_9
            temp = new SpringFontCharacter('9', new Rectangle(83 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // ':' = shift + SEMICOLON
            temp = new SpringFontCharacter(':', new Rectangle(92 , 17, 2, 9), 1.0f, 0, 0f, 0.0f);
                // ':' and ';' are 2 pixels wide. That is the narrowest cell in the set, shared
                // with '!', '.', the apostrophe, 'i', 'l', '|' and '¡'.
                FontDictionary.Add(temp.Character, temp);


            // ';' = SEMICOLON
            temp = new SpringFontCharacter(';', new Rectangle(98 , 17, 2, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '<' = shift + COMMA
            temp = new SpringFontCharacter('<', new Rectangle(104 , 17, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '=' = EQUALS
            temp = new SpringFontCharacter('=', new Rectangle(112 , 17, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '>' = shift + PERIOD
            temp = new SpringFontCharacter('>', new Rectangle(120 , 17, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '?' = shift + SLASH
            temp = new SpringFontCharacter('?', new Rectangle(128 , 17, 5, 9), 1.0f, 0, 0f, 0.0f);
                // '?' ends the second row at x 128, so the rows are ragged on the right. How many
                // glyphs fit in a row comes from the image, not from a fixed count per row.
                FontDictionary.Add(temp.Character, temp);


            // '@' = shift + 2
            temp = new SpringFontCharacter('@', new Rectangle(4 , 30, 6, 9), 1.0f, 0, 0f, 0.0f);
                // The third row starts at y 30 with '@', followed by the uppercase letters.
                FontDictionary.Add(temp.Character, temp);


            // 'A' 
            temp = new SpringFontCharacter('A', new Rectangle(14 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'B' 
            temp = new SpringFontCharacter('B', new Rectangle(23 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'C' 
            temp = new SpringFontCharacter('C', new Rectangle(32 , 30, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'D' 
            temp = new SpringFontCharacter('D', new Rectangle(40 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'E' 
            temp = new SpringFontCharacter('E', new Rectangle(49 , 30, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'F' 
            temp = new SpringFontCharacter('F', new Rectangle(57 , 30, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'G' 
            temp = new SpringFontCharacter('G', new Rectangle(65 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'H' 
            temp = new SpringFontCharacter('H', new Rectangle(74 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'I' 
            temp = new SpringFontCharacter('I', new Rectangle(83 , 30, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'J' 
            temp = new SpringFontCharacter('J', new Rectangle(91 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'K' 
            temp = new SpringFontCharacter('K', new Rectangle(100 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'L' 
            temp = new SpringFontCharacter('L', new Rectangle(109 , 30, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'M' 
            temp = new SpringFontCharacter('M', new Rectangle(117 , 30, 6, 9), 1.0f, 0, 0f, 0.0f);
                // 'M' and 'W' are 6 wide, the widest capitals; every other capital is 4 or 5 wide.
                FontDictionary.Add(temp.Character, temp);


            // 'N' 
            temp = new SpringFontCharacter('N', new Rectangle(127 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'O' 
            temp = new SpringFontCharacter('O', new Rectangle(136 , 30, 5, 9), 1.0f, 0, 0f, 0.0f);
                // 'O' covers x 136 to 140, the furthest right of any glyph. The texture must
                // therefore be at least 141 pixels wide for these coordinates to stay inside it.
                FontDictionary.Add(temp.Character, temp);


            // 'P' 
            temp = new SpringFontCharacter('P', new Rectangle(4 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                // 'P' wraps to the fourth row at y 43 (30 + 13).
                FontDictionary.Add(temp.Character, temp);


            // 'Q' 
            temp = new SpringFontCharacter('Q', new Rectangle(13 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'R' 
            temp = new SpringFontCharacter('R', new Rectangle(22 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'S' 
            temp = new SpringFontCharacter('S', new Rectangle(31 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'T' 
            temp = new SpringFontCharacter('T', new Rectangle(40 , 43, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'U' 
            temp = new SpringFontCharacter('U', new Rectangle(48 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'V' 
            temp = new SpringFontCharacter('V', new Rectangle(57 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'W' 
            temp = new SpringFontCharacter('W', new Rectangle(66 , 43, 6, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'X' 
            temp = new SpringFontCharacter('X', new Rectangle(76 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'Y' 
            temp = new SpringFontCharacter('Y', new Rectangle(85 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'Z' 
            temp = new SpringFontCharacter('Z', new Rectangle(94 , 43, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '[' = OPEN_BRACKET
            temp = new SpringFontCharacter('[', new Rectangle(102 , 43, 3, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '\' = BACK_SLASH
            temp = new SpringFontCharacter('\\', new Rectangle(109 , 43, 6, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // ']' = CLOSE_BRACKET
            temp = new SpringFontCharacter(']', new Rectangle(119 , 43, 3, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '^' = shift + 6
            temp = new SpringFontCharacter('^', new Rectangle(126 , 43, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '_' = shift + MINUS
            temp = new SpringFontCharacter('_', new Rectangle(134 , 43, 5, 9), 1.0f, 0, 0f, 0.0f);
                // '_' at x 134 is the last glyph of the fourth row.
                FontDictionary.Add(temp.Character, temp);


            // '`' = BACK_QUOTE
            temp = new SpringFontCharacter('`', new Rectangle(4 , 56, 3, 9), 1.0f, 0, 0f, 0.0f);
                // The fifth row begins at y 56 with the backtick, followed by the lowercase
                // letters through 'o'.
                FontDictionary.Add(temp.Character, temp);


            // 'a' 
            temp = new SpringFontCharacter('a', new Rectangle(11 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'b' 
            temp = new SpringFontCharacter('b', new Rectangle(20 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'c' 
            temp = new SpringFontCharacter('c', new Rectangle(29 , 56, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'd' 
            temp = new SpringFontCharacter('d', new Rectangle(37 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'e' 
            temp = new SpringFontCharacter('e', new Rectangle(46 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'f' 
            temp = new SpringFontCharacter('f', new Rectangle(55 , 56, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'g' 
            temp = new SpringFontCharacter('g', new Rectangle(63 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'h' 
            temp = new SpringFontCharacter('h', new Rectangle(72 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'i' 
            temp = new SpringFontCharacter('i', new Rectangle(81 , 56, 2, 9), 1.0f, 0, 0f, 0.0f);
                // 'i' is only 2 wide, so 'j' follows at 81 + 2 + 4 = 87.
                FontDictionary.Add(temp.Character, temp);


            // 'j' 
            temp = new SpringFontCharacter('j', new Rectangle(87 , 56, 3, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'k' 
            temp = new SpringFontCharacter('k', new Rectangle(94 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'l' 
            temp = new SpringFontCharacter('l', new Rectangle(103 , 56, 2, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'm' 
            temp = new SpringFontCharacter('m', new Rectangle(109 , 56, 6, 9), 1.0f, 0, 0f, 0.0f);
                // 'm' and 'w' are the only 6-wide lowercase letters; the rest range from 2 to 5.
                FontDictionary.Add(temp.Character, temp);


            // 'n' 
            temp = new SpringFontCharacter('n', new Rectangle(119 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'o' 
            temp = new SpringFontCharacter('o', new Rectangle(128 , 56, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'p' 
            temp = new SpringFontCharacter('p', new Rectangle(4 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                // The sixth row, at y 69, starts with 'p' and runs through the remaining lowercase
                // letters, the braces, the bar, the tilde and the delete code.
                FontDictionary.Add(temp.Character, temp);


            // 'q' 
            temp = new SpringFontCharacter('q', new Rectangle(13 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'r' 
            temp = new SpringFontCharacter('r', new Rectangle(22 , 69, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 's' 
            temp = new SpringFontCharacter('s', new Rectangle(30 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 't' 
            temp = new SpringFontCharacter('t', new Rectangle(39 , 69, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'u' 
            temp = new SpringFontCharacter('u', new Rectangle(47 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'v' 
            temp = new SpringFontCharacter('v', new Rectangle(56 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'w' 
            temp = new SpringFontCharacter('w', new Rectangle(65 , 69, 6, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'x' 
            temp = new SpringFontCharacter('x', new Rectangle(75 , 69, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'y' 
            temp = new SpringFontCharacter('y', new Rectangle(83 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // 'z' 
            temp = new SpringFontCharacter('z', new Rectangle(92 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '{' = shift + OPEN_BRACKET
            temp = new SpringFontCharacter('{', new Rectangle(101 , 69, 4, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '|' = shift + BACK_SLASH
            temp = new SpringFontCharacter('|', new Rectangle(109 , 69, 2, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '}' = shift + CLOSE_BRACKET
            temp = new SpringFontCharacter('}', new Rectangle(115 , 69, 4, 9), 1.0f, 0, 0f, 0.0f);
                // The braces are 4 wide and the bar is 2, so '}' lands at 109 + 2 + 4 = 115.
                FontDictionary.Add(temp.Character, temp);


            // '~' = shift + BACK_QUOTE
            temp = new SpringFontCharacter('~', new Rectangle(123 , 69, 5, 9), 1.0f, 0, 0f, 0.0f);
                // '~' at x 123 is 5 wide, which places the next cell at 123 + 5 + 4 = 132.
                FontDictionary.Add(temp.Character, temp);


            // '\u007F' = DELETE
            temp = new SpringFontCharacter('\u007F', new Rectangle(132 , 69, 3, 9), 1.0f, 0, 0f, 0.0f);
                // U+007F, the delete control code, still gets a 3-wide cell at (132, 69). This
                // keeps codes 32 to 127 contiguous in the dictionary, with no gap.
                FontDictionary.Add(temp.Character, temp);


            // '\u00A0' = NO_BREAK_SPACE
            temp = new SpringFontCharacter('\u00A0', new Rectangle(4 , 82, 3, 9), 1.0f, 0, 0f, 0.0f);
                // The no-break space opens the seventh row at y 82 and has the same 3×9 size as
                // the ordinary space. It is a separate key, because keys are exact characters and
                // the ' ' entry does not cover U+00A0.
                FontDictionary.Add(temp.Character, temp);


            // '¡' = inverted exclamation mark
            temp = new SpringFontCharacter('¡', new Rectangle(11 , 82, 2, 9), 1.0f, 0, 0f, 0.0f);
                // The entries from here cover U+00A1 to U+00A5, all on the seventh row.
                FontDictionary.Add(temp.Character, temp);


            // '¢' = cent sign
            temp = new SpringFontCharacter('¢', new Rectangle(17 , 82, 5, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '£' = shift + 3
            temp = new SpringFontCharacter('£', new Rectangle(26 , 82, 6, 9), 1.0f, 0, 0f, 0.0f);
                // '£' sits at x 26, following '¢' at 17 plus its width of 5 plus the 4-pixel
                // gutter.
                FontDictionary.Add(temp.Character, temp);


            // '¤' = currency sign
            temp = new SpringFontCharacter('¤', new Rectangle(36 , 82, 6, 9), 1.0f, 0, 0f, 0.0f);
                FontDictionary.Add(temp.Character, temp);


            // '¥' = yen sign
            temp = new SpringFontCharacter('¥', new Rectangle(46 , 82, 6, 9), 1.0f, 0, 0f, 0.0f);
                // '¥' is U+00A5, decimal 165, which matches the endIndex set in the constructor.
                // Any glyph added after it would lie outside the range the constructor declares.
                FontDictionary.Add(temp.Character, temp);



        }



    }
}
