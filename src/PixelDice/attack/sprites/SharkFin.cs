/*
 * Draws one untinted 12×9 fin at twice the passed scale.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class SharkFin : SimpleSprite
    {
        public SharkFin() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(841, 110, 12, 9);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            // Doubled here, so callers pass half the wanted size.
            relativescale *= 2;
            Rectangle r = DrawRect;


            // Abs keeps Y positive, so a negative scale mirrors the fin left to right only.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, Color.White);
        }



    }
}
