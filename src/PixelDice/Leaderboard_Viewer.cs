/*
 * Holds a back button, lerp settings, text layout values and a tutorial box as fields, but Setup
 * and Draw have empty bodies and Update reads none of its arguments.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    class Leaderboard_Viewer
    {
        UIButton mBack;
        float mLerpSpeed = 1.7f;
        bool mIsLerping = false;
        bool mIsSignIn = false;

        Vector2 posText = new Vector2(350f,120f);
        string length = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
        float scale = 3f;
        float mDelayTimer = 0f;

        TutorialBox tutorialbox;

        public Leaderboard_Viewer()
        {

        }

        public void Setup(SpriteFont _gameFont)
        {
        }

        /// <summary>
        /// Returns true on every call, whatever the delta time or touch input.
        /// </summary>
        public bool Update(SpriteFont _gameFont, float _deltaTime, Vector2[] _multiTouchTapArray, Vector2[] _multiTouchTouchArray)
        {
            return true;
        }

        public void Draw(SpriteBatch _pointSpriteBatch, SpriteBatch _pointSpriteBatchToplayer, Texture2D _spriteSheet, Texture2D _HUDSheet, SpriteFont _gameFont)
        {
        }

    }
}
