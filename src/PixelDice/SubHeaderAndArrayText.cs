/*
 * Holds one subheader title and its text lines, and measures and draws them with the same spacing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class SubHeaderAndArrayText
    {
        public float mSubHeaderScale, mTextscale;
        public string mSubHeaderText;
        const float GAP_SPACE_BETWEEN_TEXT = 25f;
        public List<string> mListOfText;

        public SubHeaderAndArrayText()
        {
            mListOfText = new List<string>();
        }

        /// <summary>
        /// The height is title scale * 2 plus, for each line, text scale * 2 and a 25 gap. Example:
        /// sub scale 5, text scale 4 and three lines give 10 + 3 * (8 + 25) = 109.
        /// </summary>
        public float GetScale()
        {
            if (mListOfText.Count == 0f)
                return mSubHeaderScale * 2f;
            return (mSubHeaderScale * 2f) + mListOfText.Count * mTextscale * 2f + mListOfText.Count * GAP_SPACE_BETWEEN_TEXT;
        }

        public void DrawTitle(SpriteBatch _pointSprite, SpriteFont _gameFont, Vector2 _offset)
        {
            TextFunctions.DrawJustifiedText(mSubHeaderText, mSubHeaderScale, _offset, Color.White, 1.0f, _gameFont, _pointSprite, true, true);
            for (int i = 0; i < mListOfText.Count; ++i)
            {
                // Line i starts below the title, below i earlier lines and after i + 1 gaps, which
                // matches GetScale, so the last line ends exactly at the measured height.
                TextFunctions.DrawJustifiedText(mListOfText[i], mTextscale, _offset + new Vector2(0, (mSubHeaderScale * 2f) + i * mTextscale * 2f + (i + 1) * GAP_SPACE_BETWEEN_TEXT), Color.White, 1.0f, _gameFont, _pointSprite, true, true);
            }
        }
    }

}
