/*
 * Groups the images and header texts of one credits entry and draws them together at a shared
 * offset, images first so the titles appear on top.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class Credit_Item
    {
        List<ImageObject> mListOfImages;
        List<HeaderAndArrayText> mListOfTitles;

        /// <summary>
        /// Bounds of the entry; only mMax is written, set to the position of the most recently
        /// added title.
        /// </summary>
        Vector2 mMin;
        Vector2 mMax;

        public Credit_Item()
        {
            mListOfImages = new List<ImageObject>();
            mListOfTitles = new List<HeaderAndArrayText>();
            mMax = Vector2.Zero;
        }

        public void AddImageObject(ImageObject _monsterObject)
        {
            mListOfImages.Add(_monsterObject);
        }

        /// <summary>
        /// Adds the title and records its header position as mMax, so the last title added sets it.
        /// </summary>
        public void AddHeaderSubHeaderText(HeaderAndArrayText _title)
        {
            mListOfTitles.Add(_title);
            Vector2 tempPos = _title.GetHeaderPos();
            Vector2 tempMin = mMin;
            mMax = tempPos;
        }

        /// <summary>
        /// Sums the heights of every title; an entry with no titles returns 0.
        /// </summary>
        public float GetTotalHeightOfTitles()
        {
            float fHeight = 0;
            for(int i = 0; i < mListOfTitles.Count; ++i)
            {
                fHeight += mListOfTitles[i].GetHeight();
            }
            return fHeight;
        }

        public Vector2 GetPos()
        {
            return new Vector2(0,0);
        }

        /// <summary>
        /// Images are drawn before titles, so text lies over the images.
        /// </summary>
        public void Draw(SpriteBatch _pointSpriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            for (int i = 0; i < mListOfImages.Count; ++i)
            {
                mListOfImages[i].DrawImage(_pointSpriteBatch, _spriteSheet, _offset);
            }

            for (int i = 0; i < mListOfTitles.Count; ++i)
            {
                mListOfTitles[i].DrawTitle(_pointSpriteBatch, _spriteSheet, _gameFont, _offset);
            }
        }
    }
}
