/*
 * Pairs one list button with its tutorial box and a lerper. The lerper's offset, not the button's
 * own position, places the button on screen. ManualList fills the public fields, then calls
 * SetupButtonLerper, UpdateLerper each frame and DrawButton.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    class ManualItem
    {
        public UIButton mButton = null;
        public TutorialBox mTutBox = null;

        public Lerp_OffsetManager mLerper = new Lerp_OffsetManager();
        public Vector2 mButtonPos;

        public ManualItem() { }

        /// <summary>
        /// mButtonPos must be set first. The lerp runs from (800, minus the reference screen
        /// height), above the screen, down to mButtonPos. The button itself is set to zero so that
        /// the offset alone gives its place.
        /// </summary>
        public void SetupButtonLerper()
        {
            mLerper.SetUpCustomLerp(new Vector2(800f, -Game1.ReferenceScreenRes.Y),
                mButtonPos);
            mLerper.SetLerpSpeed(0.5f);
            mButton.SetPos(Vector2.Zero);
        }

        public void UpdateLerper(float _deltaTime)
        {
            mLerper.UpdateLerp(_deltaTime);
        }

        /// <summary>
        /// The draw position is the current lerp offset plus the caller's offset, such as a scroll
        /// amount.
        /// </summary>
        public void DrawButton(SpriteBatch _pointSpriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
        {
            mButton.DrawButton(_pointSpriteBatch, _spriteSheet, _gameFont,
                new Vector2(mLerper.Offset.X, mLerper.Offset.Y) + _offset);
        }
    }
}
