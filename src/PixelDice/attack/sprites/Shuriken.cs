/*
 * Draws one untinted 7×7 shuriken centred on its position at the passed scale and rotation.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Shuriken : SimpleSprite
    {
        public Shuriken() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(856, 47, 7, 7);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            Rectangle r = DrawRect;


            // Abs keeps the Y scale positive; a negative scale flips only along X.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, Color.White);
        }



    }
}
