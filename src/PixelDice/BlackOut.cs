/*
 * Draws a black overlay by stretching the one-pixel white sprite rect, tinted black, across the
 * screen. The constructor and ActivateBlackout pass the same SetAlpha arguments, while BeginExit
 * passes different ones and raises Exiting. UpdateBlackOut must run each frame for any of these
 * alpha changes to progress.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class BlackOut : SEngine.GameObject
    {
        public bool Exiting;
        public Vector2 VSCale;

        public BlackOut() : base()
        {
            SetAllColours(0,0,0);
            DrawRect = Game1.WhitePixelRect;
            SetAlpha(false, 0.3f, 0.0f, 0.7f);
            Exiting = false;
            // Scale is the reference resolution itself, so the one-pixel source rect is stretched
            // to cover the whole reference screen.
            VSCale = SEngine.Sengine.ReferenceScreenRes;
        }

        public void ActivateBlackout()
        {
            this.SetAlpha(false, 0.3f, 0.0f, 0.7f);
        }

        public void BeginExit()
        {
            this.SetAlpha(true, 0.4f, 1.0f, 0.0f);
            Exiting = true;
        }

        public void UpdateBlackOut(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
        }

        public void DrawBlackOut()
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, VSCale);
        }

        public void DrawWorldOffset()
        {
            // DrawOrigin and fAlpha are fields, so this origin and full alpha stay on the object
            // for later draws as well.
            DrawOrigin = new Vector2(0.5f, 0.0f);
            fAlpha = 1;
            this.WorldOffsetDraw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Vector2.Zero, VSCale, 0.0f);
        }

        public void DrawBlackOut(Vector2 Offset)
        {
            this.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCale * SEngine.Sengine.ScreenRatioUpwardsMultiplier);
        }
        public void DrawBlackOut(SpriteBatch spritebach, float Alpha)
        {
            // Assigning fAlpha directly leaves the given alpha in place for later draws too.
            fAlpha = Alpha;
            this.Draw(spritebach, AssetContainer.SpriteSheet, Vector2.Zero, VSCale * SEngine.Sengine.ScreenRatioUpwardsMultiplier);
        }
    }
}
