/*
 * A black overlay sized to the reference screen, with its alpha driven by the engine's colour
 * fade. It fades in once constructed. BeginExit starts a fade out and sets Exiting. UpdateBlackOut
 * must be called each frame to advance either fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace Spring.UI.Generic
{
    class BlackOut : SEngine.GameObject
    {
        public bool Exiting;
        public BlackOut()
        {
            SetAllColours(0f, 0f, 0f);
            DrawRect = AssetContainer.WhitePixelRect;
            SetAlpha(false, 0.3f, 0f, 0.7f);
            Exiting = false;
        }

        public void BeginExit()
        {
            SetAlpha(true, 0.4f, 1f, 0.0f);
            Exiting = true;
        }
        public void UpdateBlackOut(float deltaTime)
        {
            UpdateColours(deltaTime);
        }
        public void DrawBlackOut(SpriteBatch spritebatch)
        {
            DrawBlackOut(Vector2.Zero, spritebatch);
        }
        public void DrawBlackOut(Vector2 Offset, SpriteBatch spritebatch)
        {
            // Scaling the one-pixel rectangle by the reference resolution covers the whole
            // reference screen from the offset.
            Draw(spritebatch, AssetContainer.SocialSprite, Offset, SEngine.Sengine.ReferenceScreenRes);
        }
    }
}
