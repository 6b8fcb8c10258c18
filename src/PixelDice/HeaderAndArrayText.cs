/*
 * Lays out and draws a scrollable text block: a header line with an optional coloured background,
 * followed by subheaders that each hold a list of text lines. Scales for the header, subheaders
 * and text are set here and copied into each subheader when it is added, so the setters have to be
 * called before AddSubHeader or AddText. GetHeight adds up the same pieces DrawTitle steps
 * through. Every draw position is shifted by the offset passed in from a scroll bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class HeaderAndArrayText
    {
        private GameObject mBackground = new GameObject();

        public HeaderAndArrayText()
        {
            mHeaderScale = 6;
            // Fully transparent until SetHeaderBackgroundColor is called, so by default the
            // background shows nothing.
            mColor = new Color(0, 0, 0, 0);
            mBackgroundScale = new Vector2();
            mListOfSubHeader = new List<SubHeaderAndArrayText>();
        }

        /// <summary>
        /// The header counts as mHeaderScale * 2. Each subheader adds its GetScale plus a gap of 25
        /// when mSubHeaderScale is 0, or 80 otherwise. Example: header scale 6 and two subheaders
        /// of 40 with sub scale 0 give 12 + 65 + 65 = 142.
        /// </summary>
        public float GetHeight()
        {
            if (mListOfSubHeader == null)
                return mHeaderScale * 2f;

            float height = mHeaderScale * 2f;
            if (mSubHeaderScale == 0)
            {
                for (int i = 0; i < mListOfSubHeader.Count; ++i)
                    height += mListOfSubHeader[i].GetScale() + GAP_SPACE_BETWEEN_NON_SUB_HEADER;
            }
            else
            {
                for (int i = 0; i < mListOfSubHeader.Count; ++i)
                    height += mListOfSubHeader[i].GetScale() + GAP_SPACE_BETWEEN_SUB_HEADER;
            }

            return height;
        }

        public void SetHeader(string _header)
        {
            mHeaderText = _header;
        }

        public void SetHeaderBackgroundColor(Color _color, Vector2 _offSet, Vector2 _scale)
        {
            mBackgroundOffset = _offSet;
            mBackgroundScale = _scale;
            // Only the height is adjusted by Game1.ScreenRatioUpwardsMultiplier.Y; the width is
            // used as given.
            mBackgroundScale.Y *= Game1.ScreenRatioUpwardsMultiplier.Y;
            mColor = _color;
        }

        public void AddSubHeader(string _headerTitle)
        {
            SubHeaderAndArrayText tempSub = new SubHeaderAndArrayText();
            tempSub.mSubHeaderText = _headerTitle;
            // The current sub-header scale is copied in, so a later SetSubHeaderScale does not
            // change subheaders already added.
            tempSub.mSubHeaderScale = mSubHeaderScale;
            mListOfSubHeader.Add(tempSub);
        }

        public void AddText(string _headerTitle, string _text)
        {
            // Matches the first subheader with the same title and writes the current text scale
            // into it, which resizes all of its earlier lines too. With no match, a new subheader
            // is created whose mSubHeaderScale stays 0, so its title adds no height.
            SubHeaderAndArrayText tempSub = mListOfSubHeader.Find(_header => _header.mSubHeaderText == _headerTitle);
            if (tempSub != null)
            {
                tempSub.mTextscale = mTextScale;
                tempSub.mListOfText.Add(_text);
            }
            else
            {
                SubHeaderAndArrayText tempSub2 = new SubHeaderAndArrayText();
                tempSub2.mSubHeaderText = _headerTitle;
                tempSub2.mTextscale = mTextScale;
                tempSub2.mListOfText.Add(_text);
                mListOfSubHeader.Add(tempSub2);
            }
        }

        public void DrawTitle(SpriteBatch _pointSprite, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offSetByScrollBar)
        {
            if (mBackground != null)
            {
                mBackground.Draw(_pointSprite, _spriteSheet, mHeaderPos + mBackgroundOffset + _offSetByScrollBar, mBackgroundScale, 0f, true, Game1.WhitePixelRect, 1f, mColor, new Vector2(0f, 0.5f));
            }

            PixelDice.TextFunctions.DrawJustifiedText(mHeaderText, mHeaderScale, mHeaderPos + _offSetByScrollBar, Color.White, 1.0f, _gameFont, _pointSprite, true, true);

            // tempCounter adds up the GetScale of the subheaders already drawn, so each one starts
            // below the previous one's lines.
            float tempCounter = 0;
            int index = 0;
            int index2 = 0;
            while (index < mListOfSubHeader.Count)
            {
                if (mSubHeaderScale == 0)
                {
                    mListOfSubHeader[index].DrawTitle(_pointSprite, _gameFont, _offSetByScrollBar + new Vector2(mHeaderPos.X, mHeaderPos.Y + GAP_SPACE_BETWEEN_NON_SUB_HEADER + tempCounter));
                }
                else
                {
                    // With a sub-header scale set, subheader n (counting from 0) sits at header Y
                    // + header scale * 2 + (n + 1) * 80 + the heights of earlier subheaders.
                    // Without one, only a 25 gap is added below the header Y.
                    mListOfSubHeader[index].DrawTitle(_pointSprite, _gameFont, _offSetByScrollBar + new Vector2(mHeaderPos.X, (mHeaderPos.Y + (mHeaderScale * 2f)) + ((index2 + 1) * GAP_SPACE_BETWEEN_SUB_HEADER) + tempCounter));
                }

                tempCounter += mListOfSubHeader[index].GetScale();

                ++index;
                ++index2;
            }
        }

        const float GAP_SPACE_BETWEEN_SUB_HEADER = 80;
        const float GAP_SPACE_BETWEEN_NON_SUB_HEADER = 25;

        private Vector2 mHeaderPos;
        private float mHeaderScale, mSubHeaderScale, mTextScale;
        private string mHeaderText;
        private Vector2 mBackgroundScale, mBackgroundOffset;
        private Color mColor;
        private List<SubHeaderAndArrayText> mListOfSubHeader;


        public Vector2 GetHeaderPos() { return mHeaderPos; }
        public void SetHeaderPos(Vector2 _pos) { mHeaderPos = _pos; }

        public float GetHeaderScale() { return mHeaderScale; }
        public void SetHeaderScale(float _scale) { mHeaderScale = _scale; }

        public float GetSubHeaderScale() { return mSubHeaderScale; }
        public void SetSubHeaderScale(float _scale) { mSubHeaderScale = _scale; }

        public float GetTextScale() { return mTextScale; }
        public void SetTextScale(float _scale) { mTextScale = _scale; }
    }

}
