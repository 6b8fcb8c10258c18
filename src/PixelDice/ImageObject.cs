/*
 * A GameObject that draws one sprite-sheet rectangle at a stored position and scale, untinted and
 * unrotated. SetDrawOriginToCentre is called whenever the rect is set, either through the
 * constructor or through SetRect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class ImageObject : GameObject
    {
        public ImageObject()
            : base()
        {

        }

        public ImageObject(Vector2 _pos, Rectangle _drawRect, float _scale)
            : base()
        {
            vLocation = _pos;
            DrawRect = _drawRect;
            scale = _scale;
            SetDrawOriginToCentre();
        }

        public void DrawImage(SpriteBatch _pointBatch, Texture2D _spriteSheet, Vector2 _offSet)
        {
            // The offset is applied only at draw time; vLocation itself does not move.
            Draw(_pointBatch, _spriteSheet, vLocation + _offSet, scale, 0, true, DrawRect, 1.0f, Color.White);
        }

        public Vector2 GetPos() { return vLocation; }
        public void SetPos(Vector2 _pos) { vLocation = _pos; }

        public float GetScale() { return this.scale; }
        public void SetScale(float _scale) { this.scale = _scale; }

        public Rectangle GetRect() { return DrawRect; }
        public void SetRect(Rectangle _rect) { DrawRect = _rect; SetDrawOriginToCentre(); }
    }

}
