/*
 * Draws a 9×9 shuriken as an untinted base with a tinted 9×9 overlay, both at the passed scale and
 * rotation.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class FlameShuriken : SimpleSprite
    {
        public FlameShuriken() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(850, 71, 9, 9);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            // Abs on the Y scale means a negative scale flips only along X, and both layers stay
            // aligned.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, Color.White);

            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, new Rectangle(877, 66, 9, 9), alpha, GetColour());
        }



    }
}
