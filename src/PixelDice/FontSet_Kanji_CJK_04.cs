/*
 * Constructor sets the inherited fields for one font set: the CJK character set, a texture file
 * path, and a fixed start and end index.
 */
using SEngine;

namespace PixelDice
{
    partial class FontSet_Kanji_CJK_04 : FontBase
    {
        public FontSet_Kanji_CJK_04()
        {
            CharacterSet = CharSet.CJK;
            TextureFileName = "Fonts/kanji_v2_04";

            startIndex = 28225;
            endIndex = 30963;
        }
    }
}
