/*
 * Draws one 9×14 spike tinted by GetColour at twice the passed scale.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice.attack.sprites
{
    class Spike : SimpleSprite
    {
        public Spike() : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(860, 71, 9, 14);

            SetDrawOriginToCentre();
        }

        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            // Doubled inside Draw, so callers pass half the wanted size.
            relativescale *= 2;

            Rectangle r = DrawRect;


            // Abs keeps Y positive so a negative scale flips only along X; the tint is the only
            // colour applied.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, GetColour());
        }



    }
}
