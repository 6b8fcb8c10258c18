/*
 * Constructs a font set by assigning a CJK character set, a texture path and a start and end
 * index.
 */
using SEngine;

namespace PixelDice
{
    internal partial class FontSet_Kanji_CJK_02 : FontBase
    {
        public FontSet_Kanji_CJK_02()
        {
            CharacterSet = CharSet.CJK;

            TextureFileName = "Fonts/kanji_v2_02";

            startIndex = 22756;
            endIndex = 25495;
        }
    }
}
