/*
 * Sets up a CJK font that draws its glyphs from one texture and covers one fixed range of
 * character codes.
 */
namespace PixelDice {
    partial class FontSet_Kanji_CJK_08 : SEngine.FontBase {
        #region — インスタンス —

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FontSet_Kanji_CJK_08() {
            // テクスチャ名、開始コード、終了コードの設定
            CharacterSet = SEngine.CharSet.CJK;
            TextureFileName = "Fonts/kanji_v2_08";
            // These two codes mark where this texture's character range begins and ends.
            startIndex = 39133;
            endIndex = 40958;
        }
        #endregion
    }
}
