/*
 * Draws a centred 15-by-15 axe from the shared sprite sheet at double the given scale.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.attack.sprites
{
    class Axe : SimpleSprite
    {
        public Axe()
            : base()
        {
            DrawtoRectangle = true;
            DrawRect = new Rectangle(856, 32, 15, 15);
            SetDrawOriginToCentre();
        }
        public override void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            // Only the horizontal scale keeps its sign, so a negative scale flips the axe sideways
            // while its height stays positive.
            relativescale *= 2;
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale, Math.Abs(relativescale)), rotation, true, DrawRect, alpha, Color.White);
        }
    }
}
