/*
 * Draws one region of a texture, chosen from a list of rectangles, as a centred sprite at the
 * offset given; ToggleImage switches which region is shown.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Spring.UI.Components
{
    class ImageComponent: SEngine.GameObject
    {
        List<Rectangle> rectangles;
        Texture2D texture;

        int RectangleFrame;

        private float BaseScale;
        public ImageComponent(List<Rectangle> _rectangles, Texture2D _texture, float _BaseScale)
        {
            rectangles = _rectangles;
            texture = _texture;
            RectangleFrame = 0;
            // The list needs at least one entry; frame 0 is shown first.
            DrawRect = rectangles[0];
            SetDrawOriginToCentre();

            BaseScale = _BaseScale;
        }

        public void UpdateImageComponent()
        {
            ;
        }

        public void ToggleImage(int Frame)
        {
            // A new Frame must be a valid index into the list, or the indexer throws
            // ArgumentOutOfRangeException.
            if(RectangleFrame != Frame)
            {
                RectangleFrame = Frame;
                DrawRect = rectangles[Frame];
            }
        }

        public void DrawImageComponent(Vector2 Offset, SpriteBatch spritebatch)
        {
            
            Draw(spritebatch, texture, Offset);
        }
        public void SetPositionsOnRotate()
        {
            // Scale is recomputed from the base scale for the current orientation, so repeated
            // rotations do not compound.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(BaseScale, false);
        }
    }
}
