/*
 * Draws one untinted 3×7 spear at twice the passed scale.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Spear : SimpleSprite
    {
        public Spear() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(878 + 1, 76, 3, 7);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            // Doubling inside Draw means a scale of 1 draws at 2.
            relativescale *= 2;

            Rectangle r = DrawRect;


            // With Abs on Y, a negative scale mirrors the spear horizontally only.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, Color.White);

        }



    }
}
