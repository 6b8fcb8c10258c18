/*
 * Draws one small untinted region at twice the passed scale.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class FireBall2 : SimpleSprite
    {
        public FireBall2() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(874 + 5, 84, 6, 6);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            // Doubled inside Draw, so callers pass half the wanted size.
            relativescale *= 2;

            Rectangle r = DrawRect;


            // Abs keeps Y positive, so a negative scale flips only X: -0.5 becomes (-1, 1).
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, Color.White);

        }



    }
}
