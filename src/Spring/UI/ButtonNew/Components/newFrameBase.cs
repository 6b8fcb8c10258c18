/*
 * Draws a button background as a one-pixel white rectangle stretched to the frame size, tinted
 * with the button colour and centred on its location, and hit-tests touches against that
 * rectangle. The constructor sets the same size in two places. FullSize is used for size queries
 * and touch tests, and vScale is used for drawing. Rotation only recomputes vScale. The update
 * hooks are empty and the border widths return zero, so subclasses can override them.
 */
using Microsoft.Xna.Framework;
using SEngine;
using Spring.UI.Generic;
using Microsoft.Xna.Framework.Graphics;


namespace Spring.UI.ButtonNew.Components
{
    class newFrameBase : GameObject
    {
        float Width;
        float Height;

        /// <summary>
        /// Unrotated size from the constructor; rotation never changes it.
        /// </summary>
        Vector2 FullSize;

        /// <summary>
        /// Used as the Draw scale of a one-pixel rectangle, so it equals the drawn size in units.
        /// </summary>
        public Vector2 vScale;
        public bool IsMouseOver;

        public newFrameBase(float width,float height)
        {
            Width = width;
            Height = height;
            DrawRect = AssetContainer.WhitePixelRect;


            vScale.X = Width;
            vScale.Y = Height;
            FullSize = new Vector2(width, height);
            SetAllColours(UI.ColourData.ButtonColour);
            SetDrawOriginToCentre();
        }
        public virtual void UpdateFrameBase(float DeltTime)
        {

        }
        public Vector2 GetVScale()
        {
            return FullSize;
        }
        public virtual float GetHeight()
        {
            return FullSize.Y;
        }
        public virtual float GetWidth()
        {
            return FullSize.X;
        }
        public virtual float GetFrameBorderLeftRightWidth()
        {
            return 0f;
        }
        public virtual float GetFrameBorderTopBottomWidth()
        {
            return 0f;
        }
        public virtual Vector2 GetLocation()
        {
            return vLocation;
        }
        void SetColour(Vector3 colour)
        {
            SetAllColours(colour);
        }

        public virtual void UpdateFrame(float deltaTime)
        {
            
        }
        public bool CheckTouch(Vector2 touchLocation, Vector2 offset)
        {

            // A negative X coordinate means no touch.
            if (touchLocation.X >= 0)
            {
                // The hit box is centred on vLocation plus offset. The buffer is added to the
                // width, and to the height after the height is multiplied by the screen ratio.
                bool Alpha = SEngine.MathStuff.CheckPointCollision(true, this.vLocation + offset, 1f,
                                                                    this.FullSize.X + SpringUI_Info.ButtonTouchIncreaseBuffer,
                                                                    (FullSize.Y * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y) + SpringUI_Info.ButtonTouchIncreaseBuffer,
                                                                    touchLocation);
                if (Alpha)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual void DrawFrame(Vector2 offset, SpriteBatch spritebatch, bool Enabled)
        {
            offset += vLocation;
            Draw(spritebatch, AssetContainer.SocialSprite, offset, vScale);
        }
        public void SetPositionsOnRotate()
        {
            vScale = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(Width, Height), true, true, true);
            // After rotation, placement comes only from the offsets passed to DrawFrame and
            // CheckTouch.
            vLocation = Vector2.Zero;
        }
    }
}
