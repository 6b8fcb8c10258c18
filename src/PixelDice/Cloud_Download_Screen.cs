using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    /// <summary>
    /// Shown after a cloud save has been downloaded and loaded: what the save holds (heroes,
    /// monsters caught, uncut dice) and a button to carry on with it.
    /// </summary>
    class Cloud_Download_Screen
    {
        public static Cloud_Download_Screen mInstance = new Cloud_Download_Screen();

        /// <summary>
        /// True once the player carries on with the downloaded save.
        /// </summary>
        public bool mIsCloudFile;

        bool mIsComplete;
        float mLerpSpeed = 1.7f;
        UIButton mConfirm;

        int mHeroCount;
        int mMonsterCount;
        int mUncutDiceCount;

        /// <summary>
        /// Reads the player as the load left it, so it must run after the download has loaded.
        /// </summary>
        public void Setup(Player localplayer, SpriteFont GameFont)
        {
            mIsComplete = false;
            mIsCloudFile = false;

            mHeroCount = 0;
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].IsUnlocked)
                {
                    mHeroCount++;
                }
            }

            // Above zero is caught; 0 is seen, below 0 not yet seen.
            mMonsterCount = 0;
            for (int i = 0; i < localplayer.MonstersSeenOrCaptured.Length; i++)
            {
                if (localplayer.MonstersSeenOrCaptured[i] > 0)
                {
                    mMonsterCount++;
                }
            }

            mUncutDiceCount = localplayer.UncutDiceCount;

            mConfirm = new UIButton(new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 625), new Vector2(300, 4));
            mConfirm.SetTitle(Localization.GetText(1803));
            mConfirm.SetupLerper(UIObject.LERP_TYPE.RIGHT, mLerpSpeed);
            mConfirm.SetButtonColor(UIObject.BUTTON_COLOR.BLUE);
        }

        public bool IsComplete()
        {
            return mIsComplete;
        }

        public void Update(float _deltaTime, Vector2[] _multiTouchTapArray)
        {
            mConfirm.UpdateLerper(_deltaTime);

            if (!mIsComplete && mConfirm.IsButtonClicked(_deltaTime, _multiTouchTapArray))
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                mIsCloudFile = true;
                mIsComplete = true;
            }
        }

        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchTopLayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {
            float TextX = Game1.ReferenceScreenRes.X * 0.5f;

            TextFunctions.DrawJustifiedText(Localization.GetText(1802), 5, new Vector2(TextX, 250), Color.Goldenrod, 1f, _gameFont, _pointSpriteBatchTopLayer, true, true);
            TextFunctions.DrawJustifiedText(Localization.GetText(1799) + mHeroCount, 4, new Vector2(TextX, 340), Color.White, 1f, _gameFont, _pointSpriteBatchTopLayer, true, true);
            TextFunctions.DrawJustifiedText(Localization.GetText(1800) + mMonsterCount, 4, new Vector2(TextX, 400), Color.White, 1f, _gameFont, _pointSpriteBatchTopLayer, true, true);
            TextFunctions.DrawJustifiedText(Localization.GetText(1801) + mUncutDiceCount, 4, new Vector2(TextX, 460), Color.White, 1f, _gameFont, _pointSpriteBatchTopLayer, true, true);

            mConfirm.DrawButton(_pointSpriteBatchTopLayer, _spriteSheet, _gameFont);
        }
    }
}
